/*
 * Builds the column layout of the two order grids and turns a stock item picked in the order
 * window into a priced job line. Both grids show Jobs objects: paving lines (stock_type 1) in
 * stockInOrderGrid and extra lines (stock_type 2) in ExtraStockInOrder_grid. Some money columns
 * are added only when the cached employee's permission flags equal 1. The add button checks the
 * selected stock, opens the AddStock dialog with this window, the stock type and the street type,
 * and then copies the form's running totals into the overview boxes. setTheQuantityAndAddStock
 * prices a line from the selected stock and its price table, adds it to the jobs list or, for
 * variation orders, to Vo_JobList, and raises those running totals; undoStockTotals takes the
 * paving part of that increase back when pricing fails.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RaldeVik.Qservice;
using SELTEZA.Grid;
using RaldeVik.Cache;
using RaldeVik.Print;
using RaldeVik.Construction;
using RaldeVik.Email;
using System.Drawing.Drawing2D;
using MySql.Data.MySqlClient;
using System.Web.Services;




namespace RaldeVik.Orders
{
    /// <summary>
    /// This is the main class where one can work with the order
    /// from here on one can add stock and do a lot of other stuff
    /// </summary>
    public partial class OrderWindow : Form
    {
        /// <summary>
        /// Initialises the grid which shows the stock of the order
        /// </summary>
        public void initialiseStockinOrderGrid()
        {
            // Each column's getter casts the row object to Jobs, so every object put into this
            // grid must be a Jobs or the cast throws when the grid draws it. Columns appear in the
            // order they are added here, and several depend on permissions, so the number and
            // position of the later columns differ between employees.
            stockInOrderGrid.initialize("ResidentialStock");
            SELTEZA.Grid.SELTEZAColumnStyle attribute = null;
            attribute = stockInOrderGrid.addColumn("FU", 24);
            attribute.fixedWidth = true;
            
            // Paints the FU marker: a Tomato square when the job's fu flag is 1 and a transparent
            // one otherwise, so flagged lines stand out without any text.
            attribute.DelegatePaint = new SELTEZA.Grid.ObjectWrapperPainter(delegate(SELTEZA.Grid.ObjectWrapper wrap,
                                                                        Graphics g,
                                                                        Rectangle bounds,
                                                                        Brush backBrush,
                                                                        Brush foreBrush)
            {
                Jobs j = (Jobs)wrap.getObject();
                Brush b = Brushes.Transparent;
                if (j.fu == 1)
                {
                    b = Brushes.Tomato;
                }
                SELTEZAColumnStyle.paintSquareText(g, bounds, 6, b, "", backBrush, foreBrush);
            });

            attribute = stockInOrderGrid.addColumn("CODE", 250);
            attribute.fixedWidth = true;


            // Every row returns the same empty sort key, so sorting on this column leaves all rows
            // equal.
            attribute.DelegateToSortingString = new SELTEZA.Grid.StringValueGetter(delegate(SELTEZA.Grid.ObjectWrapper wrap) { return ""; });

            attribute.DelegateToDisplayString = new SELTEZA.Grid.StringValueGetter(delegate(SELTEZA.Grid.ObjectWrapper wrap)
            {
                string location = "";
                Jobs j = (Jobs)wrap.getObject();
                location = j.stock_code.ToString();
                return location;
            });
            attribute = stockInOrderGrid.addColumn("M2", 60);
            attribute.fixedWidth = true;

            attribute.DelegateToSortingString = new SELTEZA.Grid.StringValueGetter(delegate(SELTEZA.Grid.ObjectWrapper wrap) { return ""; });

            attribute.DelegateToDisplayString = new SELTEZA.Grid.StringValueGetter(delegate(SELTEZA.Grid.ObjectWrapper wrap)
            {
                string location = "";
                Jobs j = (Jobs)wrap.getObject();
                // Quantity is shown with an m2 suffix, so 12.5 becomes 12.5m2; the decimal
                // separator follows the current culture.
                location = j.quantity.ToString() + "m2";
                return location;
            });

            attribute = stockInOrderGrid.addColumn("Wastage", 60);
            attribute.fixedWidth = true;

            attribute.DelegateToSortingString = new SELTEZA.Grid.StringValueGetter(delegate(SELTEZA.Grid.ObjectWrapper wrap) { return ""; });

            attribute.DelegateToDisplayString = new SELTEZA.Grid.StringValueGetter(delegate(SELTEZA.Grid.ObjectWrapper wrap)
            {
                string location = "";
                Jobs j = (Jobs)wrap.getObject();
                // wastage_quantity is the extra area for wastage, set when the line is added as
                // quantity times the stock's wastage percent over 100.
                location = j.wastage_quantity.ToString() + "m2";
                return location;
            });
            attribute = stockInOrderGrid.addColumn("Discount %", 70);
            attribute.fixedWidth = true;

            attribute.DelegateToSortingString = new SELTEZA.Grid.StringValueGetter(delegate(SELTEZA.Grid.ObjectWrapper wrap) { return ""; });

            attribute.DelegateToDisplayString = new SELTEZA.Grid.StringValueGetter(delegate(SELTEZA.Grid.ObjectWrapper wrap)
            {
                string location = "";
                Jobs j = (Jobs)wrap.getObject();
                location = j.discount.ToString() + "%";
                // FU lines carry no discount, so the percent is replaced by NA whatever value
                // discount holds.
                if (j.fu == 1)
                    location = "NA";
                    return location;
            });

            attribute = stockInOrderGrid.addColumn("Bal DC%", 60);
            attribute.fixedWidth = true;


            attribute.DelegateToDisplayString = new SELTEZA.Grid.StringValueGetter(delegate(SELTEZA.Grid.ObjectWrapper wrap)
            {
                Jobs j = (Jobs)wrap.getObject();
                string location = j.balanced_to_percent.ToString() + "%";
                // As with the discount column, FU lines show NA instead of a balanced percent.
                if (j.fu == 1)
                    location = "NA";
                return location;

            });

            attribute = stockInOrderGrid.addColumn("Balanced Price", 70);
            attribute.fixedWidth = true;


            attribute.DelegateToDisplayString = new SELTEZA.Grid.StringValueGetter(delegate(SELTEZA.Grid.ObjectWrapper wrap)
            {
                Jobs j = (Jobs)wrap.getObject();
                string location = "R" + j.balanced_to_new_job_price.ToString();
                // FU lines show NA instead of a balanced price.
                if (j.fu == 1)
                    location = "NA";
                return location;

            });
            attribute = stockInOrderGrid.addColumn("Per M2 R", 100);
            attribute.fixedWidth = true;

            attribute.DelegateToDisplayString = new SELTEZA.Grid.StringValueGetter(delegate(SELTEZA.Grid.ObjectWrapper wrap)
            {
                string location = "";
                Jobs j = (Jobs)wrap.getObject();
                // Unlike most money columns here, which put R in front of the raw number, the
                // per-m2 order price goes through the cache wrapper's returnPriceInRands
                // formatter.
                string price = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(j.stock_to_order_price.ToString());

                location = price.ToString();
            
                return location;
            });
            attribute = stockInOrderGrid.addColumn("Selling Price R", 70);
            attribute.fixedWidth = true;

            attribute.DelegateToDisplayString = new SELTEZA.Grid.StringValueGetter(delegate(SELTEZA.Grid.ObjectWrapper wrap)
            {
                Jobs j = (Jobs)wrap.getObject();
                // total_price is the price entered for the line, after it has been reformatted
                // when the line was residential.
                string price = "R" + j.total_price.ToString();
                return price;
            });
            // Labour and the cost columns that follow are added only when can_view_order_info is
            // exactly 1; the check is repeated for each column and reads the cached employee each
            // time.
            if (RaldeVikCache.getCache().employee.can_view_order_info == 1)
            {
                attribute = stockInOrderGrid.addColumn("Labour R", 60);
                attribute.fixedWidth = true;

                attribute.DelegateToDisplayString = new SELTEZA.Grid.StringValueGetter(delegate(SELTEZA.Grid.ObjectWrapper wrap)
                {
                    Jobs j = (Jobs)wrap.getObject();
                    string price = "R" + j.rands_labour.ToString();
                    return price;
                });
            }

            // Brick value is shown to every employee and sits between the gated Labour and Wastage
            // columns.
            attribute = stockInOrderGrid.addColumn("Brick R", 60);
            attribute.fixedWidth = true;

            attribute.DelegateToDisplayString = new SELTEZA.Grid.StringValueGetter(delegate(SELTEZA.Grid.ObjectWrapper wrap)
            {
                Jobs j = (Jobs)wrap.getObject();
                string price = "R" + j.rands_brick.ToString();
                return price;
            });

            if (RaldeVikCache.getCache().employee.can_view_order_info == 1)
            {
                attribute = stockInOrderGrid.addColumn("Wastage R", 60);
                attribute.fixedWidth = true;

                attribute.DelegateToDisplayString = new SELTEZA.Grid.StringValueGetter(delegate(SELTEZA.Grid.ObjectWrapper wrap)
                {
                    Jobs j = (Jobs)wrap.getObject();
                    string price = "R" + j.rands_wastage_amount_in_rands.ToString();
                    return price;
                });
            }
            if (RaldeVikCache.getCache().employee.can_view_order_info == 1)
            {
                attribute = stockInOrderGrid.addColumn("Cartage R", 60);
                attribute.fixedWidth = true;
                attribute.DelegateToDisplayString = new SELTEZA.Grid.StringValueGetter(delegate(SELTEZA.Grid.ObjectWrapper wrap)
                {
                    Jobs j = (Jobs)wrap.getObject();
                    string price = "R" + j.rands_cartage.ToString();
                    return price;
                });
            }
            if (RaldeVikCache.getCache().employee.can_view_order_info == 1)
            {
                attribute = stockInOrderGrid.addColumn("Funds R", 60);
                attribute.fixedWidth = true;
                attribute.DelegateToDisplayString = new SELTEZA.Grid.StringValueGetter(delegate(SELTEZA.Grid.ObjectWrapper wrap)
                {
                    Jobs j = (Jobs)wrap.getObject();
                    string price = "R" + j.rands_funds.ToString();
                    return price;
                });
            }
            if (RaldeVikCache.getCache().employee.can_view_order_info == 1)
            {
                attribute = stockInOrderGrid.addColumn("Const R", 60);
                attribute.fixedWidth = true;
                attribute.DelegateToDisplayString = new SELTEZA.Grid.StringValueGetter(delegate(SELTEZA.Grid.ObjectWrapper wrap)
                {
                    Jobs j = (Jobs)wrap.getObject();
                    string price = "R" + j.rands_construction.ToString();
                    return price;
                });
            }
            if (RaldeVikCache.getCache().employee.can_view_order_info == 1)
            {
                attribute = stockInOrderGrid.addColumn("Comm R", 60);
                attribute.fixedWidth = true;

                attribute.DelegateToDisplayString = new SELTEZA.Grid.StringValueGetter(delegate(SELTEZA.Grid.ObjectWrapper wrap)
                {
                    Jobs j = (Jobs)wrap.getObject();
                    string price = "R" + j.actual_comm.ToString();
                    return price;
                });
            }
            if (RaldeVikCache.getCache().employee.can_view_order_info == 1)
            {
                attribute = stockInOrderGrid.addColumn("Override R", 60);
                attribute.fixedWidth = true;

                attribute.DelegateToDisplayString = new SELTEZA.Grid.StringValueGetter(delegate(SELTEZA.Grid.ObjectWrapper wrap)
                {
                    Jobs j = (Jobs)wrap.getObject();
                    string price = "R" + j.actual_override.ToString();
                    return price;
                });
            }
            // Profit has its own flag, can_view_profit, which does not depend on
            // can_view_order_info.
            if (RaldeVikCache.getCache().employee.can_view_profit == 1)
            {
                attribute = stockInOrderGrid.addColumn("Prof R", 60);
                attribute.fixedWidth = true;

                attribute.DelegateToDisplayString = new SELTEZA.Grid.StringValueGetter(delegate(SELTEZA.Grid.ObjectWrapper wrap)
                {
                    Jobs j = (Jobs)wrap.getObject();
                    string price = "R" + j.actual_profit.ToString();
                    return price;
                });
            }
            // Trailing blank column of zero width; its getter still casts the row to Jobs but
            // shows nothing.
            attribute = stockInOrderGrid.addColumn("", 0);
            attribute.fixedWidth = true;

            attribute.DelegateToDisplayString = new SELTEZA.Grid.StringValueGetter(delegate(SELTEZA.Grid.ObjectWrapper wrap)
            {
                Jobs j = (Jobs)wrap.getObject();
                string price = "";
                return price;
            });

        }

        /// <summary>
        /// Initialises the extra stock grid
        /// </summary>
        private void initialiseExtraStockGrid()
        {
            // Same pattern as the paving grid, keyed ExtraStock, with fewer columns; its rows are
            // the stock_type 2 jobs that setTheQuantityAndAddStock hands to this grid.
            ExtraStockInOrder_grid.initialize("ExtraStock");
            SELTEZA.Grid.SELTEZAColumnStyle attribute = null;
            attribute = ExtraStockInOrder_grid.addColumn("FU", 24);
            attribute.fixedWidth = true;
            
            attribute.DelegatePaint = new SELTEZA.Grid.ObjectWrapperPainter(delegate(SELTEZA.Grid.ObjectWrapper wrap,
                                                                        Graphics g,
                                                                        Rectangle bounds,
                                                                        Brush backBrush,
                                                                        Brush foreBrush)
            {
                Jobs j = (Jobs)wrap.getObject();
                Brush b = Brushes.Transparent;
                if (j.fu == 1)
                {
                    b = Brushes.Tomato;
                }
                SELTEZAColumnStyle.paintSquareText(g, bounds, 6, b, "", backBrush, foreBrush);
            });

            attribute = ExtraStockInOrder_grid.addColumn("Code", 200);
            attribute.fixedWidth = true;

            attribute.DelegateToDisplayString = new SELTEZA.Grid.StringValueGetter(delegate(SELTEZA.Grid.ObjectWrapper wrap)
            {
                string location = "";

                Jobs j = (Jobs)wrap.getObject();
                // stock_code already holds the description or the stock name in brackets, built
                // when the extra line was added.
                location = j.stock_code;
                return location;
            });

            attribute = ExtraStockInOrder_grid.addColumn("Quantity", 50);
            attribute.fixedWidth = true;


            attribute.DelegateToDisplayString = new SELTEZA.Grid.StringValueGetter(delegate(SELTEZA.Grid.ObjectWrapper wrap)
            {
                string location = "";
                Jobs j = (Jobs)wrap.getObject();
                location = j.quantity.ToString();
                return location;
            });
            attribute = ExtraStockInOrder_grid.addColumn("Per M2 R", 100);
            attribute.fixedWidth = true;

            attribute.DelegateToDisplayString = new SELTEZA.Grid.StringValueGetter(delegate(SELTEZA.Grid.ObjectWrapper wrap)
            {
                string location = "";
                Jobs j = (Jobs)wrap.getObject();
                string price = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(j.stock_to_order_price.ToString());
                location = price.ToString();
                return location;
            });
            attribute = ExtraStockInOrder_grid.addColumn("Selling Price R", 100);
            attribute.fixedWidth = true;

            attribute.DelegateToDisplayString = new SELTEZA.Grid.StringValueGetter(delegate(SELTEZA.Grid.ObjectWrapper wrap)
            {
                string location = "";
                Jobs j = (Jobs)wrap.getObject();
                // The selling price is formatted with returnPriceInRands here, whereas the paving
                // grid puts R in front of the raw total.
                string price = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(j.total_price.ToString());
                location = price.ToString();
                return location;

            });
            if (RaldeVikCache.getCache().employee.can_view_order_info == 1)
            {
                attribute = ExtraStockInOrder_grid.addColumn("Labour R", 60);
                attribute.fixedWidth = true;

                attribute.DelegateToDisplayString = new SELTEZA.Grid.StringValueGetter(delegate(SELTEZA.Grid.ObjectWrapper wrap)
                {
                    string location = "";
                    Jobs j = (Jobs)wrap.getObject();
                    // Labour is shown as the raw number, without the R prefix or the formatter the
                    // neighbouring columns use.
                    location = j.rands_labour.ToString();
                    return location;
                });
            }
            // Commission in this grid is gated by can_view_comm rather than can_view_order_info,
            // and it reads rands_commission, not the actual_comm that the paving grid shows.
            if (RaldeVikCache.getCache().employee.can_view_comm == 1)
            {
                attribute = ExtraStockInOrder_grid.addColumn("Comm R", 60);
                attribute.fixedWidth = true;

                attribute.DelegateToDisplayString = new SELTEZA.Grid.StringValueGetter(delegate(SELTEZA.Grid.ObjectWrapper wrap)
                {
                    string location = "";
                    Jobs j = (Jobs)wrap.getObject();
                    location = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(j.rands_commission.ToString());
                    return location;
                });
            }
            if (RaldeVikCache.getCache().employee.can_view_profit == 1)
            {
                attribute = ExtraStockInOrder_grid.addColumn("Prof R", 60);
                attribute.fixedWidth = true;
                attribute.DelegateToDisplayString = new SELTEZA.Grid.StringValueGetter(delegate(SELTEZA.Grid.ObjectWrapper wrap)
                {
                    string location = "";
                    Jobs j = (Jobs)wrap.getObject();
                  // Shows the rands_profit set when the line was added, which is the stock's
                  // profit times quantity for non-FU extra lines.
                  location =   RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(j.rands_profit.ToString());
                    return location;
                });
            }
            // Blank padding column, 60 wide here, unlike the zero-width one in the paving grid.
            attribute = ExtraStockInOrder_grid.addColumn("", 60);
            attribute.fixedWidth = true;

            attribute.DelegateToDisplayString = new SELTEZA.Grid.StringValueGetter(delegate(SELTEZA.Grid.ObjectWrapper wrap)
            {
                string price = "";

                return price;
            });
        }

        /// <summary>
        /// Adds the stock after the information is entered into the order
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_add_Click(object sender, EventArgs e)
        {
            // Nothing happens until a stock item has been chosen.
            if (stockSelected == null)
                return;
            // street_type is 2 for Residential and 1 for any other text in the street type box. It
            // is passed to AddStock, while setTheQuantityAndAddStock reads the same combo box text
            // again to choose its pricing table.
            int street_type = 1;
            if (cb_street_type.Text == "Residential")
            {
                street_type = 2;
            }

            // Items flagged as special or brick_only_special are refused once special_expires is
            // before today; an expiry equal to today still passes. A value that Convert.ToDateTime
            // cannot parse as a date throws here.
            if (stockSelected.special == 1 || stockSelected.brick_only_special==1)
            {
                if (Convert.ToDateTime(stockSelected.special_expires) < DateTime.Today)
                {
                    MessageBox.Show("This Item is on special and special has expired. Please change either expiry date or mark as not special anymore");
                    
                    return;
                }
            }
            // The dialog is modal, so the overview boxes below are refreshed only after it closes,
            // and they pick up whatever the running totals became while it was open.
            AddStock quantity = new AddStock(stockSelected, this, stockType,street_type);
            quantity.ShowDialog();
            // The boxes are rebuilt from the form-level totals even when the dialog added nothing.
            tb_ovTotalExcl.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands( TotalRtotalExl.ToString());
            tb_ovTotalIncl.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(TotalRtotalInc.ToString());
            tb_ovExtraR.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(TotalextraPrice.ToString());
            tb_ovM2SoldAt.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(TotalmPrice.ToString());
            // Area to pave is shown as a plain number; the other boxes go through
            // returnPriceInRands.
            tb_ovM2toPave.Text = TotalmtoPave.ToString();
            tb_ovQuantityExtra.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(TotalextraQ.ToString());

        }
        /// <summary>
        /// Sets the vo values of the order
        /// </summary>
        /// <param name="VO"></param>
        /// <param name="VOPrice"></param>
        public void setVOandPrice(double VO, double VOPrice)
        {
            // Stores the variation-order quantity and price on the order object and shows the
            // price formatted; no running totals change here.
            order.vo_price = VOPrice;
            order.vo_quantity = VO;
            lblVOPrc.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(VOPrice.ToString());
        }

        /// <summary>
        /// adds the stock chosen on the addstock window after the user has entered the quantity for
        /// the selected stock
        /// </summary>
        /// <param name="quantity">Quantity chose on addstock window</param>
        /// <param name="stockType">The type of stock it is either 1 or 2 which means its pave or extra</param>
        public void setTheQuantityAndAddStock(double quantity, int stockType, double price, int fu, bool vo,bool exlVat,string description)
        {
            // Resets buttonToflash and restarts timer1 at 500 ms, so its ticks begin again from
            // this add.
            buttonToflash = 0;
            timer1.Stop();
            timer1.Interval = 500;
            timer1.Start();
            ArrayList objects = new ArrayList();
            // quantityD and pricing start as copies of the arguments. pricing is replaced by a
            // reformatted value in the residential branch, while price keeps the original for
            // undoStockTotals.
            double quantityD = quantity;
            double pricing = price;
            // discountP stays 0 unless the residential tier checks below place the price in a
            // discount band.
            int discountP = 0;

            // VAT-inclusive amount for this one line, added to OutstandingAmount on orders that
            // are not new.
            double totalCalcVAT = 0;

            // A line with the same stock id and an exactly equal quantity triggers a Yes/No
            // warning. No aborts before any total has been touched. Yes appends a timestamped note
            // with the employee name and stock code to the comments box and stops scanning, so
            // only one warning is shown even if several lines match. Because the doubles are
            // compared exactly, 10 and 10.0001 do not count as duplicates.
            foreach (Jobs j in this.jobs)
            {
              
                if (j.stock == stockSelected.id && j.quantity == quantity)
                {
                    DialogResult d = MessageBox.Show("There is already a stock item added for stock selected that has the same quantity\n\nAdd stock item?", "WARNING", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                   if ( d == DialogResult.No)
                    return;
                    tb_comments.Text += DateTime.Now.ToString("yyyy-MM-dd HH:mm") + " - ("+RaldeVikCache.getCache().employee.employee_name +" ) :  WARNING ON DUPLICATE STOCK ITEM DISPLAYED WITH A YES " + stockSelected.stock_code + '\n';
                    
                    break;
                }
            }
            // When vo is false, stockType 1 and 2 each end with a return; any other stockType adds
            // nothing and continues to the end of the method.
            if (vo == false)
            {
                if (stockType == 1)
                {
                    // Running totals are raised before the line is priced, so every failure exit
                    // below must call undoStockTotals to take them back. FU lines add area and
                    // totals but not TotalmPrice.
                    if (fu == 0)
                        TotalmPrice += pricing;
                    TotalmtoPave += quantityD;
                    TotalRtotalExl += (double)pricing;

                    // The VAT-inclusive amount is pricing plus pricing/100 times the order's VAT
                    // rate: with pricing 1000 and a rate of 15 this adds 1150.
                    TotalRtotalInc += ((double)pricing / 100 * RaldeVikCache.getCache().RaldeVikWrapper.returnVAT(order)) + (double)pricing;
                    totalCalcVAT += ((double)pricing / 100 * RaldeVikCache.getCache().RaldeVikWrapper.returnVAT(order)) + (double)pricing;
                    Jobs job = new Jobs();
                    if (fu == 1)
                        job.fu = 1;
                    else
                        job.fu = 0;
                    job.stock = stockSelected.id;
                    // The display code joins the stock code with type, colour and size in
                    // brackets.
                    job.stock_code = stockSelected.stock_code + "(" + stockSelected.type + " " + stockSelected.colour + " " + stockSelected.size + ")";
                    job.completed = 0;
                    job.stock_to_order_price = stockSelected.price_at_0;
                    // values comes from the price calculator for this stock. values[0] holds the
                    // rows used for non-residential lines and values[1] the residential tier rows.
                    // Each row is a string array of amounts that are parsed and multiplied by
                    // quantity below.
                    ArrayList values = priceCalculator.returnObjectsToGridForStock(stockSelected);
                    // Squares sold is the price divided by the base price, plus the stock's
                    // wastage percent of that. Pricing 1000 at price_at_0 100 gives 10, and
                    // wastage 5 makes it 10.5. If price_at_0 is zero the quotient is not a finite
                    // number and the cast to decimal throws.
                    decimal squares_sold = (decimal)(pricing/stockSelected.price_at_0);
                    job.squares_sold = Convert.ToDouble(squares_sold) + (double)squares_sold / 100 * stockSelected.wastage;
                    job.sold_at = stockSelected.rands_brick;

                    // Residential lines are priced against discount tiers; every other street type
                    // takes the first row of values[0] with no discount.
                    if ((cb_street_type.Text == "Residential"))
                    {
                        // Any exception while parsing or indexing the price rows lands in the
                        // catch, which undoes the totals added above and returns without adding
                        // the line.
                        try
                        {
                            double TID_DIS = quantityD;
                            double orderprice = Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(stockSelected.price_at_0.ToString()));
                            // pricing is passed through returnPriceInRands and parsed back as a
                            // double. The totals above were already raised with the unformatted
                            // value, which is why the error paths pass the original price to
                            // undoStockTotals.
                            pricing = Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(pricing.ToString()));
                          
                            


                            // The tiers are checked from least to most discount, each later match
                            // overriding the earlier one, against price_at_N times quantity
                            // rounded to two decimals. With quantity 10 and tier prices 100, 95,
                            // 90 and 85, pricing 1000 gives 0, 960 gives 5, 950 gives 5, 920 gives
                            // 10 and 850 gives 15. Anything above 1000 stays 0.
                            if (stockType == 1)
                            {
                            
                                if (pricing <= Math.Round(stockSelected.price_at_0 * TID_DIS, 2))
                                {
                                    if (pricing < Math.Round(stockSelected.price_at_0 * TID_DIS, 2))
                                        discountP = 5;

                                    else
                                        discountP = 0;

                                }
                                if (pricing <= Math.Round(stockSelected.price_at_5 * TID_DIS, 2))
                                {
                                    if (pricing < Math.Round(stockSelected.price_at_5 * TID_DIS, 2))
                                        discountP = 10;
                                    else
                                        discountP = 5;
                                }
                                if (pricing <= Math.Round(stockSelected.price_at_10 * TID_DIS, 2))
                                {
                                    if (pricing < Math.Round(stockSelected.price_at_10 * TID_DIS, 2))
                                        discountP = 15;
                                    else
                                        discountP = 10;
                                }
                                // At or below the 15% tier price the discount is 15. Strictly
                                // below it, a normal line is refused and its totals undone, while
                                // an FU line is accepted with discount 0. With the prices above,
                                // 840 on a non-FU line is rejected.
                                if (pricing <= Math.Round(stockSelected.price_at_15 * TID_DIS, 2))
                                {
                                    discountP = 15;
                                    
                                    if (pricing < Math.Round(stockSelected.price_at_15 * TID_DIS, 2))
                                        {
                                        if(fu==0)
                                        {
                                            undoStockTotals(price, quantityD, fu);
                                            MessageBox.Show("Cannot add stock less than 15%");
                                            return;
                                        }
                                        discountP = 0;

                                    }

                                }
                                // Lines for a stock on special record no discount whatever the
                                // price, though the below-15% refusal above still applies.
                                if (stockSelected.special == 1)
                                    discountP = 0;

                            }
                            // The discount picks the row of the residential table: 0 picks row 0,
                            // 5 picks row 1, 10 picks row 2 and 15 picks row 3.
                            ArrayList pricelist = (ArrayList)values[1];
                            int selected = 0;
                            if (discountP == 5)
                                selected = 1;
                            if (discountP == 10)
                                selected = 2;
                            if (discountP == 15)
                                selected = 3;
                            string[] innerData = (string[])pricelist[selected];

                            // Each amount is a column of the chosen row times quantity. Column 3
                            // goes to brick, 2 to labour, 4 to wastage, 5 to cartage, 6 to funds,
                            // 7 to construction, 8 to commission, 9 to override and 10 to profit,
                            // and column 1 feeds the sold-at figure. FU lines fill only brick and
                            // labour, leaving the other amounts as a new Jobs holds them.
                            job.rands_brick = Convert.ToDouble(innerData[3]) * quantity;
                            if (fu == 0)
                            {
                                job.rands_cartage = Convert.ToDouble(innerData[5]) * quantity;
                                job.rands_commission = Convert.ToDouble(innerData[8]) * quantity;
                                
                                job.rands_construction = Convert.ToDouble(innerData[7]) * quantity;
                                
                                job.rands_funds = Convert.ToDouble(innerData[6]) * quantity;
                            }
                            job.rands_labour = Convert.ToDouble(innerData[2]) * quantity;
                            if (fu == 0)
                            {
                                job.rands_override = Convert.ToDouble(innerData[9]) * quantity;
                                job.rands_profit = Convert.ToDouble(innerData[10]) * quantity;
                                job.rands_wastage_amount_in_rands = Convert.ToDouble(innerData[4]) * quantity;
                                // Wastage area is quantity times the wastage percent over 100,
                                // computed in decimal: 20 m2 at 5 gives 1.0. FU lines get no
                                // wastage area.
                                decimal quan = (decimal)quantity * (decimal)stockSelected.wastage;
                                decimal passt = quan / 100;
                                job.wastage_quantity = (double)passt;
                            }
                           
                            job.quantity = quantity;
                            job.total_price = pricing;
                            job.stock_type = 1;
                            job.discount = discountP;
                            job.quantity = quantity;
                            job.deleted = "no";
                            // rands_over is how far the entered price sits above column 1 of the
                            // row times quantity, and actual_sold_at is that product. For example,
                            // pricing 920 with a row value of 90 over 10 m2 gives 20 over and 900
                            // sold-at.
                            job.rands_over = pricing - Convert.ToDouble(innerData[1]) * quantity;
                            job.actual_sold_at = Convert.ToDouble(innerData[1]) * quantity;

                        }
                        catch
                        {
                            // Totals are reversed with the original price argument, which matches
                            // what was added before pricing was reformatted.
                            undoStockTotals(price, quantityD, fu);
                            MessageBox.Show("Could not calculate the pricing for this stock item");
                            return;
                        }
                    }
                    else
                    {
                        // Non-residential lines always use the first row of values[0], so the
                        // discount is 0, there is no tier check and pricing is not reformatted;
                        // the totals and total_price keep the entered value.
                        ArrayList pricelist = (ArrayList)values[0];
                        string[] innerData = (string[])pricelist[0];
                       
                        job.discount = 0;
                        job.rands_brick = Convert.ToDouble(innerData[3]) * quantity;
                        if (fu == 0)
                        {
                            job.rands_cartage = Convert.ToDouble(innerData[5]) * quantity;
                            job.rands_commission = Convert.ToDouble(innerData[8]) * quantity;
                            
                            job.rands_construction =Convert.ToDouble(innerData[7]) * quantity;
                            
                            job.rands_funds = Convert.ToDouble(innerData[6]) * quantity;
                        }
                        job.rands_labour = Convert.ToDouble(innerData[2]) *quantity;
                        if (fu == 0)
                        {
                            job.rands_override = Convert.ToDouble(innerData[9]) * quantity;
                            job.rands_profit = Convert.ToDouble(innerData[10]) * quantity;
                            job.rands_wastage_amount_in_rands = Convert.ToDouble(innerData[4]) * quantity;
                        }
                        job.quantity = quantity;
                        job.deleted = "no";
                        job.total_price = pricing;
                        job.stock_type = 1;
                        job.quantity = quantity;
                        // Unlike the residential branch, the wastage area is set for FU lines too,
                        // and it is computed in double.
                        job.wastage_quantity = (double)quantity * (double)stockSelected.wastage / 100;
                        if (fu == 1)
                            job.fu = 1;
                        else
                            job.fu = 0;
                        // rands_over again compares the entered price with column 1 of the row
                        // times quantity.
                        job.rands_over = pricing - Convert.ToDouble(innerData[1]) * quantity;
                    }
                    // After the add, the grid is rebuilt from every paving line in jobs, not only
                    // the new one, so it mirrors the full list.
                    this.jobs.Add(job);

                    foreach (Jobs j in this.jobs)
                    {
                        if (j.stock_type == 1)
                            objects.Add(j);

                    }

                    stockInOrderGrid.setObjects(objects);
                   
                    // For an order that is not new, the VAT-inclusive line amount is added to
                    // OutstandingAmount and tbBalancedTo copies whatever tb_ovTotalExcl shows at
                    // this moment. This method does not refresh that box; btn_add_Click does so
                    // after its dialog closes.
                    if (newOrder == false)
                    {
                        OutstandingAmount += totalCalcVAT;
                        tbBalancedTo.Text = tb_ovTotalExcl.Text.ToString();

                    }
                    return;
                }
                else if (stockType == 2)
                {

                    // Extra stock uses the same total bookkeeping but feeds TotalextraPrice and
                    // TotalextraQ. There is no price-table lookup here, and no path in this branch
                    // undoes the totals.
                    if (fu == 0)
                        TotalextraPrice += pricing;
                    TotalextraQ += quantityD;
                    TotalRtotalExl += (double)pricing;
                    TotalRtotalInc += ((double)pricing / 100 * RaldeVikCache.getCache().RaldeVikWrapper.returnVAT(order)) + (double)pricing;
                    totalCalcVAT += ((double)pricing / 100 * RaldeVikCache.getCache().RaldeVikWrapper.returnVAT(order)) + (double)pricing;
                    Jobs job = new Jobs();
                    if (fu == 1)
                        job.fu = 1;
                    else
                        job.fu = 0;
                    job.stock = stockSelected.id;
                    // A non-empty description replaces the stock name in the brackets of the
                    // display code; description must not be null, since its Length is read.
                    if (description.Length > 0)
                        job.stock_code = stockSelected.stock_code + "(" + description + ")";
                    else
                        job.stock_code = stockSelected.stock_code + "(" + stockSelected.name + ")";
                    job.completed = 0;
                    job.stock_to_order_price = stockSelected.rands_brick;
                    // Petrol items carry their extra_commission as petrol_amount.
                    if (stockSelected.petrol == 1)
                        job.petrol_amount = stockSelected.extra_commission;
                    // Each extra line overwrites order.seal with this stock's value, so the last
                    // extra added decides it.
                    order.seal = stockSelected.seal; //sets the stock as sealed extra if seal is checked on extra stock

                    job.discount = 0;
                    job.deleted = "no";
                    // Amounts come straight from the stock record times quantity. Brick comes from
                    // price_at_0, and cartage, labour and override are always set; profit and
                    // commission are set only for non-FU lines.
                    job.rands_brick = stockSelected.price_at_0 * quantity;
                    job.rands_cartage = stockSelected.rands_cartage * quantity;
                    if (fu == 0)
                    {
                        job.rands_construction = 0;
                      
                    }
                    job.rands_funds = 0 ;
                    job.rands_labour = stockSelected.rands_labour * quantity;
                    job.quantity = quantity;
                    if (fu == 0)
                    {
                        job.rands_profit = stockSelected.profit * quantity;
                    }
                    job.total_price = pricing;
                    job.stock_type = 2;
                    if (fu == 0)
                    {
                        job.rands_commission = stockSelected.extra_commission * quantity;
                    }
                    job.rands_override = stockSelected.rands_override_extra * quantity;
                    job.sold_at = stockSelected.price_at_0;
                    job.actual_sold_at = job.total_price;
                    // rands_over is pricing less brick, labour and profit per unit times quantity.
                    // For 2 units with 100 + 50 + 80 per unit, a price of 500 gives 40. When the
                    // stock's profit equals price_at_0 it is 0.
                    if (stockSelected.profit != stockSelected.price_at_0)
                        job.rands_over = pricing - ((stockSelected.rands_brick + stockSelected.rands_labour + stockSelected.profit) * quantity);
                    else
                        job.rands_over = 0;

                    // Cartage items move the brick amount into cartage and zero brick, replacing
                    // the cartage set above.
                    if (stockSelected.is_cartage == 1)
                    {
                        job.rands_cartage = stockSelected.rands_brick * quantity;
                        job.rands_brick = 0;
                    }
                  


                    job.allocated_to = stockSelected.allocated_to;

                    this.jobs.Add(job);
                    // As with paving, the extra grid is rebuilt from all extra lines in jobs.
                    foreach (Jobs j in this.jobs)
                    {
                        if (j.stock_type == 2)
                            objects.Add(j);
                    }

                    ExtraStockInOrder_grid.setObjects(objects);
                    if (newOrder == false)
                    {
                        OutstandingAmount += totalCalcVAT;
                        
                        tbBalancedTo.Text = tb_ovTotalExcl.Text.ToString();
                    }
                    return;
                }

            }
            else
            {
                
                // Variation-order lines need a saved order; with order.id 0 nothing is added. The
                // running totals stay untouched on every VO path.
                if (order.id == 0)
                {
                    MessageBox.Show("Please save the Order first");
                    return;
                }
                Vo_Job jobVO = new Vo_Job();
                // The base row is values[1][0] whatever the street type; rows 1 to 3 are read
                // below for the tiered commission, override and profit.
                ArrayList values = priceCalculator.returnObjectsToGridForStock(stockSelected);

                ArrayList pricelist = (ArrayList)values[1];
                string[] innerData = (string[])pricelist[0];


                // Both order and vo are set to the current variation order's id.
                jobVO.order = this.vo.id;
                jobVO.stock = stockSelected.id;
                if(stockType==1)
                    jobVO.stock_code = stockSelected.stock_code + "(" + stockSelected.type + " " + stockSelected.colour + " " + stockSelected.size + ")";
                else
                    jobVO.stock_code = stockSelected.stock_code + "(" + stockSelected.name + ")";
                // Brick, cartage, labour and price start from the stock record; price is
                // price_at_0 times quantity with no discount.
                jobVO.rands_brick = stockSelected.rands_brick * quantity;
                jobVO.rands_cartage = stockSelected.rands_cartage * quantity;
                jobVO.rands_labour = stockSelected.rands_labour * quantity;
                jobVO.quantity = quantity;
                jobVO.altered = 0;
                jobVO.price = stockSelected.price_at_0 * jobVO.quantity;
                jobVO.vo = this.vo.id;
                jobVO.deleted = "no";
                // Non-FU paving lines take their cost breakdown from the price table, overwriting
                // the cartage set above, and record all four tier prices plus per-tier commission,
                // override and profit. FU paving lines match neither branch and keep only the base
                // fields.
                if (fu == 0 && stockType == 1)
                {
                    jobVO.comm =  Convert.ToDouble(innerData[8]) * quantity;
                  
                    jobVO.rands_cartage = Convert.ToDouble(innerData[5]) * quantity;
                    

                    jobVO.construction = Convert.ToDouble(innerData[7]) * quantity;


                    jobVO.funds = Convert.ToDouble(innerData[6]) * quantity;
                    jobVO.over = Convert.ToDouble(innerData[9]) * quantity;
                    jobVO.prof = Convert.ToDouble(innerData[10]) * quantity;
                    jobVO.wastage = Convert.ToDouble(innerData[4]) * quantity;
                    jobVO.extra_stock = 0;
                    jobVO.discount = 0;

                    jobVO.actual_comm = 0;
                    jobVO.actual_override = 0;
                    jobVO.actual_profit = 0;

                    jobVO.price_0 = stockSelected.price_at_0;
                    jobVO.price_5 = stockSelected.price_at_5;
                    jobVO.price_10 = stockSelected.price_at_10;
                    jobVO.price_15 = stockSelected.price_at_15;
                    jobVO.comm_0 = Convert.ToDouble(innerData[8]) * quantity;
                    jobVO.comm_5 = Convert.ToDouble(((string[])pricelist[1])[8]) * quantity;
                    jobVO.comm_10 = Convert.ToDouble(((string[])pricelist[2])[8]) * quantity;
                    jobVO.comm_15 = Convert.ToDouble(((string[])pricelist[3])[8]) * quantity;
                    jobVO.over_0 = Convert.ToDouble(innerData[9]) * quantity;
                    jobVO.over_5 = Convert.ToDouble(((string[])pricelist[1])[9]) * quantity;
                    jobVO.over_10 = Convert.ToDouble(((string[])pricelist[2])[9]) * quantity;
                    jobVO.over_15 = Convert.ToDouble(((string[])pricelist[3])[9]) * quantity;
                    jobVO.prof_0 = Convert.ToDouble(innerData[10]) * quantity;
                    jobVO.prof_5 = Convert.ToDouble(((string[])pricelist[1])[10]) * quantity;
                    jobVO.prof_10 = Convert.ToDouble(((string[])pricelist[2])[10]) * quantity;
                    jobVO.prof_15 = Convert.ToDouble(((string[])pricelist[3])[10]) * quantity;
                }
                else if (stockType == 2)
                {
                    // FU extra lines get no commission, override or profit.
                    if (fu == 0)
                    {
                        jobVO.comm = stockSelected.extra_commission * quantity;
                        jobVO.rands_cartage = 0;
                        jobVO.construction = 0;
                        jobVO.funds = 0;
                        jobVO.extra_stock = 1;
                        jobVO.over = stockSelected.rands_override_extra * quantity;
                        jobVO.prof = stockSelected.profit * quantity;
                        jobVO.wastage = 0;
                    }
                }
                // FU lines are marked converted_fu whatever their stock type.
                if (fu == 1)
                    jobVO.converted_fu = 1;
                // The whole VO job list, including earlier lines, is passed to vo1.updateJobs.
                Vo_JobList.Add(jobVO);


                vo1.updateJobs(Vo_JobList);
                return;
            }
            
           
            // Reached only when vo is false and stockType is neither 1 nor 2, since every other
            // path returns earlier.
            btn_save.Enabled = false;
        }

        private void undoStockTotals(double pricing, double quantityD, int fu)
        {
            // Reverses the paving increase made at the start of the stockType 1 branch, so the
            // arguments must match what was added: TotalmPrice only when fu is 0, plus area and
            // both totals. The VAT-inclusive amount is recomputed with the order's current VAT
            // rate. The extra-stock totals and OutstandingAmount are not touched.
            if (fu == 0)
                TotalmPrice -= pricing;
            TotalmtoPave -= quantityD;
            TotalRtotalExl -= (double)pricing;
            TotalRtotalInc -= ((double)pricing / 100 * RaldeVikCache.getCache().RaldeVikWrapper.returnVAT(order)) + (double)pricing;
        }


    }
}
