/*
 * Recalculates an order's money split from its job lines and stock-to-order rows, moves paving
 * lines between discount levels to soak up any surplus or shortfall, then shows the totals, stores
 * them and saves. OldBalanceButton first soft-deletes the jobs in jobsToRemove. It then sums the
 * quoted figures of jobs whose fu is 0 and works out actual stock and cartage costs from the
 * order's Order_Stock rows, which gives a surplus or shortfall called overQuote. Next it re-prices
 * paving lines against the price calculator's grid, sums again using the actual figures and splits
 * what is left between commission, override, profit and funds. The method reads and writes the
 * shared jobs list and the order, sets the funds and construction fields before calling save(),
 * and then reads the cached order wrapper to fill the balanced-to total.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Drawing.Drawing2D;
using RaldeVik.Cache;
using RaldeVik.Qservice;
using RaldeVik.Construction;

namespace RaldeVik.Orders
{
    public partial class OrderWindow : Form
    {
        private Button btn_save;
        private ComboBox cb_street_type;
        private RichTextBox tb_comments;
        private Button btnInvoiceSalesRep;
        private Button btnInvoiceBuilder;
        private TextBox tb_ovTotalIncl;
        private TextBox tb_ovExtraR;
        private TextBox tb_ovM2SoldAt;
        private CheckBox cbSignOffRecieved;
        private TextBox tbCompletionDate;
        private Label lblContractPrice;
        private Label lblDSalePrice;
        private Label lblExtraTotal;
        private Label lblPavingTotal;
        private Label lblTotalComm;
        private Label lblOverQuote;
        private Label lblExtraComm;
        private Label lblPavingComm;
        private Label lblDifference;
        private Label lblDiscountGiven;
        private Label lblActualMetres;
        private Label lblSalvageMetres;
        private Button btnbalance;
        private TextBox tbBalancedTo;
        private Label lblExtraPercent;
        private CheckBox cbApproveExtraPercent;
        private Label lblTotalProfit;
        private CheckBox cbJobCompleted;
        private Timer timer1;
        private Button btnPayOverride;
        private Label lblTotalOverride;
        private Label LblTotalConstruction;
        private Label lblFu;

        /// <summary>
        /// Gives the price grid for a stock item; below, element 1 of its result is a list of
        /// string rows, one per discount level, where column 0 is compared with labels such as
        /// "5%", column 1 is multiplied by quantity as a unit price and columns 8, 9 and 10 become
        /// commission, override and profit.
        /// </summary>
        private ConstructionPriceCalculator priceCalculator;
        /// <summary>
        /// Job lines of the order; lines with fu equal to 1 are kept out of the quoted sums and
        /// handled through the extras deduction.
        /// </summary>
        private ArrayList jobs;
        private Stock stockSelected;
        public Jobcard order;
        /// <summary>
        /// Jobs taken off the order in the form; they are soft-deleted only when balancing a saved
        /// order.
        /// </summary>
        private ArrayList jobsToRemove;

        private int balanced;
        /// <summary>
        /// Set from the recalculated construction total just before save() is called.
        /// </summary>
        private double construction;
        /// <summary>
        /// Set to the funds total plus whatever is left of overQuote once every split is done.
        /// </summary>
        private double funds;

        /// <summary>
        /// Runs the whole balance: persist removals, sum quoted figures, cost the stock to order,
        /// re-price by discount level, split the remainder, update labels and save.
        /// </summary>
        private void OldBalanceButton()
        {
            // Nothing in this method restarts timer1 after it is stopped here.
            timer1.Stop();
            bool approveExtraPerc = cbApproveExtraPercent.Checked;
            // Re-enabled on every run; it can be forced on and disabled again further down when
            // the result is negative.
            cbApproveExtraPercent.Enabled = true;
            btnbalance.BackColor = Color.Transparent;

            // Sums the sold-at amounts of fu 1 lines so they can be taken out of the total before
            // it is compared with the contract price.
            double balanceQuotedExtraPrice = 0;
            foreach (Jobs job in jobs)
            {
                if (job.fu == 1)
                {
                    balanceQuotedExtraPrice += job.actual_sold_at;
                }
            }

            if (Convert.ToDouble(lblContractPrice.Text) < Convert.ToDouble(tb_ovTotalIncl.Text) - balanceQuotedExtraPrice)
            {
                MessageBox.Show("Contract price is less than Stock to be ordered. Attempting to balance");
            }

            // An unsaved order (id 0) has no stored rows, so removals are only persisted for saved
            // orders.
            if (order.id > 0)
            {

                ArrayList orderjobs;

                foreach (Jobs job in jobsToRemove)
                {
                    // Rows are soft-deleted by writing a timestamp into deleted; live rows carry
                    // "no", which is what the query below filters on.
                    job.deleted = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    RaldeVikCache.getCache().connect.save(job);
                    // Every live Order_Stock row of the removed job is soft-deleted the same way,
                    // so it no longer counts in the stock-to-order query further down.
                    orderjobs = RaldeVikCache.getCache().connect.retrieveAll(new Order_Stock(), "WHERE job_id = " + job.id.ToString() + " AND deleted = 'no'");
                    foreach (Order_Stock o_S in orderjobs)
                    {
                        o_S.deleted = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        RaldeVikCache.getCache().connect.save(o_S);
                    }
                    // Also drops the job from the in-memory job and order wrappers, so the
                    // balanced-to total read from the cache at the end no longer includes it.
                    RaldeVikCache.getCache().RaldeVikWrapper.Jobs.Remove(job.id);
                    OrderWrapper o = (OrderWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Orders[order.id];
                    if (o != null)
                        o.Jobs.Remove(job.id);
                }
            }

            this.btnInvoiceBuilder.Enabled = true;

            // The paving and extras total labels simply mirror the override text boxes.
            lblPavingTotal.Text = tb_ovM2SoldAt.Text;
            lblExtraTotal.Text = tb_ovExtraR.Text;

            this.btnInvoiceSalesRep.Enabled = true;
            this.btnPayOverride.Enabled = true;

            double extraCartage = 0.0;
            double overComm = 0.0;
            double overFunds = 0.0;
            double overOverride = 0.0;
            double overConstruct = 0.0;
            double overLabour = 0.0;
            double overProfit = 0.0;
            double actualMetres = 0.0;
            double actualStock = 0.0;
            double actualStockToOrder = 0.0;

            // actualCartage and actualStockToOrder collect what the Order_Stock rows really cost;
            // they are compared with the quoted cartage and the stock cost from the master price.
            double actualCartage = 0;
            double stockCost = 0;

            int lineCount = 0;

            double cartageCalcPrice = 0;

            // Collects fu 1 jobs; an Order_Stock row whose job_id matches one of them is costed as
            // an extra rather than as stock.
            ArrayList linejobreceipt = new ArrayList();

            foreach (Jobs job in jobs)
            {
                // Only fu 0 lines feed the quoted commission, funds, override, construction,
                // labour, profit and cartage sums.
                if (job.fu == 0)
                {
                    // A line added to an already saved order is inserted first, and the returned
                    // id is copied back so the as-is snapshot and later saves refer to the stored
                    // row.
                    if (order.id > 0 && job.id == 0)
                    {
                        Jobs newjob = (Jobs)RaldeVikCache.getCache().connect.save(job);

                        newjob.order = order.id;
                        newjob.deleted = "no";
                        
                        job.id = newjob.id;
                    }

                    cartageCalcPrice += job.rands_cartage;
                    overComm += job.rands_commission;
                    overFunds += job.rands_funds;
                    overOverride += job.rands_override;
                    overConstruct += job.rands_construction;
                    overLabour += job.rands_labour;
                    overProfit += job.rands_profit;

                    // Lines with stock_type 1 are the paving lines; they add metres and
                    // stock-to-order price, and their balanced level starts out at their discount.
                    if (job.stock_type == 1)
                    {
                        actualMetres += job.quantity;
                        actualStock += job.stock_to_order_price;
                        lineCount++;
                        job.balanced_to_percent = (int)job.discount;
                    }

                    StockWrapper stock = (StockWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Stock[job.stock];
                    if (stock != null)
                    {
                        // Stock cost uses the master brick price over quantity plus wastage, e.g.
                        // 50 × (100 + 5) = 5250.
                        stockCost += stock.stock.rands_brick * (job.quantity + job.wastage_quantity);
                    }
                    
                }
                else
                {
                    linejobreceipt.Add(job);
                }


                // Any stored job, fu 0 or 1, gets a stock_as_is snapshot of its stock record; one
                // is written only when none exists yet, so running again adds no duplicates.
                if (job.id > 0)
                {
                    //STOCK AS IS
                    StockWrapper s = (StockWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Stock[job.stock];
                    if (s != null)
                    {
                        ArrayList job_as_is = RaldeVikCache.getCache().connect.retrieveAll(new stock_as_is(), "WHERE job_id = " + job.id.ToString());
                        if (job_as_is.Count == 0)
                        {
                            stock_as_is asis = RaldeVikCache.getCache().RaldeVikWrapper.returnstockasis(s.stock);
                            asis.job_id = job.id;
                            RaldeVikCache.getCache().connect.save(asis);
                        }
                    }
                }
            }

            // Reads the order's live stock-to-order rows; an unsaved order has id 0, and in that
            // case a message tells the user to save and set up stock to order first.
            ArrayList rubble_check = RaldeVikCache.getCache().connect.retrieveAll(new Order_Stock(), "WHERE deleted = 'no' AND order_id = " + order.id.ToString());

            if (rubble_check.Count == 0)
            {
                if (order.id > 0)
                    MessageBox.Show("Please setup Stock to Order to balance correct");
                else
                    MessageBox.Show("Please setup Stock to Order after save to balance correct\n******Figures will show higher because Order has not been saved******");
            }
            else
            {

                foreach (Order_Stock os in rubble_check)
                {
                    // Rows flagged remove_from_stock_to_order are left out of every total.
                    if (os.remove_from_stock_to_order == 0)
                    {

                        //REMOVE WHERE STOCK HAS BEEN REMOVED SINCE
                        bool removed_since = true;
                        foreach (Jobs j in linejobreceipt)
                        {
                            if (j.id == os.job_id)
                                removed_since = false;
                        }

                        if (removed_since)
                        {
                            // A row counts as rubble if its own is_rubble flag is set or if its
                            // stock record is marked rubble.
                            StockWrapper stock_obj = (StockWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Stock[os.stock_id];
                            int rubble_r = 0;
                            if (stock_obj != null)
                            {
                                if (stock_obj.stock.rubble == 1)
                                    rubble_r = 1;
                            }

                            // Non-rubble rows add their full price and cartage.
                            if (os.is_rubble == 0 && rubble_r == 0)
                            {
                                actualStockToOrder += os.price;
                                actualCartage += os.cartage;
                            }
                            else
                            {
                                double rub_ord = os.rubble_order;
                                // When more was ordered than the row's quantity, the full price is
                                // kept but cartage is pro-rated. Example: rubble_order 10,
                                // quantity 4, cartage 200 gives 200 / 10 × 4 = 80. The per-unit
                                // price plus cartage, (400 + 200) / 4 = 150, and its VAT go into
                                // extraCartage; a quantity of zero makes these divisions Infinity
                                // or NaN.
                                if (rub_ord - os.quantity > 0)
                                {
                                    actualStockToOrder += os.price;
                                    actualCartage += os.cartage / rub_ord * os.quantity;

                                    extraCartage += (os.cartage + os.price) / os.quantity;

                                    // returnVAT is divided by 100 and so is used as a percentage
                                    // of the amount.
                                    double vatCartage = (os.cartage + os.price) / os.quantity / 100 * RaldeVikCache.getCache().RaldeVikWrapper.returnVAT(order);

                                    // Rounding through decimal keeps the cents exact, so 12.345
                                    // becomes 12.35.
                                    vatCartage = (double)Math.Round((decimal)vatCartage, 2, MidpointRounding.AwayFromZero);

                                    extraCartage += vatCartage;
                                }
                                else
                                {
                                    // Scales price and cartage down to the rubble_order units,
                                    // which comes to price × rubble_order / quantity. Example: 400
                                    // - 40 × (10 - 4) = 160. Equal amounts land here and keep the
                                    // full price.
                                    actualStockToOrder += os.price - ((os.price / os.quantity) * (os.quantity - rub_ord));
                                    actualCartage += os.cartage - ((os.cartage / os.quantity) * (os.quantity - rub_ord));
                                }
                            }
                        }
                        else
                        {
                            // Stock bought for fu 1 lines adds price plus cartage and the rounded
                            // VAT on them to extraCartage, which is later taken off commission.
                            extraCartage += os.cartage + os.price;

                            double vatCartage1 = ((os.price + os.cartage) / 100 * RaldeVikCache.getCache().RaldeVikWrapper.returnVAT(order));

                            vatCartage1 = (double)Math.Round((decimal)vatCartage1, 2, MidpointRounding.AwayFromZero);

                            extraCartage += vatCartage1;
                        }

                    }
                }

            }

            // A positive difference means more was quoted than is actually spent on cartage or
            // stock; that surplus becomes profit below.
            double labourCost = cartageCalcPrice - actualCartage;
            double stocktoOrderCost = stockCost - actualStockToOrder;

            // Without a saved order there are no real stock rows, so differences are zeroed,
            // actual costs equal the quoted ones and the sale price comes from the label.
            if (order.id == 0)
            {
                stocktoOrderCost = 0;
                actualStockToOrder = stockCost;

                order.sale_price = Convert.ToDouble(lblDSalePrice.Text);
                labourCost = 0;
                actualCartage = cartageCalcPrice;
            }

            double ordDifference = 0.0;

            // A cartage surplus is recorded as the order's cartage_profit and added to both
            // ordDifference and profit, and actual cartage goes back to the quoted figure; a
            // shortfall is clamped to 0.
            if (labourCost > 0)
            {
                actualCartage = cartageCalcPrice;
                order.cartage_profit = labourCost;
                ordDifference = labourCost;
                overProfit += labourCost;

            }
            else
                labourCost = 0.0;

            // The stock surplus is handled the same way; a negative value is clamped to 0 and is
            // neither profit nor a charge here.
            if (stocktoOrderCost > 0)
            {
                actualStockToOrder = stockCost;
                ordDifference += stocktoOrderCost;
                overProfit += stocktoOrderCost;
            }
            else
                stocktoOrderCost = 0.0;

            if (actualStockToOrder == 0.0 && order.id == 0)
                order.sale_price = Convert.ToDouble(lblDSalePrice.Text);


            // Sale price less every quoted split and actual cost; ordDifference is added back
            // because the same surplus is already inside overProfit, so it is not taken off twice.
            // Positive means money left over, negative a shortfall.
            double overQuote = order.sale_price - overComm - overFunds - overOverride - overConstruct - overLabour - overProfit - actualStockToOrder - actualCartage + ordDifference;


            // With money left over, discounted paving lines are moved toward lower discounts,
            // which raises their price until the surplus is used up.
            if (overQuote > 0)
            {
                // Finds at most one fu 0 paving line with a discount, because the loop breaks on
                // the first match.
                ArrayList jobs_discount = new ArrayList();
                foreach (Jobs job in jobs)
                {
                    if (job.stock_type == 1)
                    {
                        if (job.discount > 0 && job.fu == 0)
                        {
                            jobs_discount.Add(job);
                            break;
                        }
                    }
                }

                // When no line is discounted, actual commission, override and profit simply take
                // the quoted rands figures.
                if (jobs_discount.Count == 0)
                {

                    foreach (Jobs job in jobs)
                    {
                        job.actual_comm = job.rands_commission;
                        job.actual_override = job.rands_override;
                        job.actual_profit = job.rands_profit;

                    }
                }

                //REBALANCE ARRAY

                foreach (Jobs job in jobs)
                {
                    bool balanced = false;

                    // Each line starts again from its quoted figures and total price before any
                    // level is tried, so earlier runs leave no trace.
                    job.actual_comm = job.rands_commission;
                    job.actual_override = job.rands_override;
                    job.actual_profit = job.rands_profit;

                    job.balanced_to_percent = (int)job.discount;
                    job.balanced_to_new_job_price = job.total_price;

                    if (job.stock_type == 1)
                    {
                        if (job.fu == 0)
                        {
                            int jj = 0;

                            // Discounts 5, 10 and 15 map to grid rows 0, 1 and 2; any other
                            // positive value starts at row 0.
                            if (job.balanced_to_percent > 0)
                            {
                                if (job.balanced_to_percent == 5)
                                    jj = 0;
                                else if (job.balanced_to_percent == 10)
                                    jj = 1;
                                else if (job.balanced_to_percent == 15)
                                    jj = 2;

                                StockWrapper s = (StockWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Stock[job.stock];

                                if (s != null)
                                {
                                    SupplierWrapper weWillBuyFromSupplier = (SupplierWrapper)RaldeVikCache.getCache().RaldeVikWrapper.suppliers[s.stock.supplier];
                                    // Stock from supplier id 1, or from a supplier whose code
                                    // starts with "EXT", keeps its current level.
                                    if (weWillBuyFromSupplier.supplier.supplier_id == 1 || weWillBuyFromSupplier.supplier.supplier_code.StartsWith("EXT"))
                                    {
                                        //SKIP QUALITY BUT LEAVE ALL THE REST
                                    }
                                    else
                                    {
                                        // Only Residential jobs, as read from the street type
                                        // combo box, are re-priced by level.
                                        if (cb_street_type.Text == "Residential")
                                        {
                                            ArrayList priceCalcStuff = this.priceCalculator.returnObjectsToGridForStock(s.stock);

                                            ArrayList priceCalcVars = (ArrayList)priceCalcStuff[1];

                                            decimal jobDifference = 0;

                                            // Walks the grid rows downward from the starting row
                                            // to row 0.
                                            for (int x = jj; x > -1; x--)
                                            {
                                                string[] calcObj = (string[])priceCalcVars[x];

                                                double priceOfQualityLevel = Convert.ToDouble(calcObj[1]) * job.quantity;
                                                // A row is taken only if its price fits within the
                                                // line's current price plus what is left over.
                                                if (priceOfQualityLevel <= (job.balanced_to_new_job_price + overQuote))
                                                {
                                                    // If the affordable row carries the line's own
                                                    // discount label, the walk stops with the line
                                                    // unchanged.
                                                    if ((int)job.discount == 5 && calcObj[0] == "5%")
                                                        break;
                                                    if ((int)job.discount == 10 && calcObj[0] == "10%")
                                                        break;
                                                    if ((int)job.discount == 15 && calcObj[0] == "15%")
                                                        break;

                                                    // Example: balanced price 8500, overQuote 1000, row
                                                    // price 9000 fits, so jobDifference is 500,
                                                    // overQuote falls to 500, and 9000 becomes the base
                                                    // for the next row.
                                                    jobDifference = (decimal)priceOfQualityLevel - (decimal)job.balanced_to_new_job_price;



                                                    job.balanced_to_new_job_price = priceOfQualityLevel;

                                                    // Profit, commission and override are per-unit grid
                                                    // values times quantity, formatted by
                                                    // returnPriceInRands and parsed back to double.
                                                    job.actual_profit = Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((Convert.ToDouble(calcObj[10]) * job.quantity).ToString()));
                                                    job.actual_comm = Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((Convert.ToDouble(calcObj[8]) * job.quantity).ToString()));
                                                    job.actual_override = Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((Convert.ToDouble(calcObj[9]) * job.quantity).ToString()));

                                                    // Row 0 means no discount, so the walk ends there;
                                                    // rows 1 and 2 set 5 and 10 percent and keep walking
                                                    // down.
                                                    if (x == 0)
                                                    {
                                                        balanced = true;
                                                        overQuote -= (double)jobDifference;
                                                        job.balanced_to_percent = 0;
                                                        break;
                                                    }
                                                    else if (x == 1)
                                                    {
                                                        balanced = true;
                                                        overQuote -= (double)jobDifference;
                                                        job.balanced_to_percent = 5;
                                                    }
                                                    else if (x == 2)
                                                    {
                                                        balanced = true;
                                                        overQuote -= (double)jobDifference;
                                                        job.balanced_to_percent = 10;
                                                        jj = x;
                                                    }
                                                    // Each accepted row is saved, whether or not the job
                                                    // already has an id.
                                                    RaldeVikCache.getCache().connect.save(job);
                                                }
                                            }
                                        }
                                    }

                                }
                            }
                        }
                    }
                }


            }
            else if (overQuote < 0)
            {
                bool balanced = false;
                ArrayList jobs_discount = new ArrayList();
                // Finds at most one fu 0 paving line still below 15 percent discount.
                foreach (Jobs job in jobs)
                {
                    if (job.stock_type == 1 && job.fu == 0)
                    {
                        if (job.discount < 15 && job.fu == 0)
                        {
                            jobs_discount.Add(job);
                            break;
                        }
                    }
                }

                if (jobs_discount.Count == 0)
                {

                    foreach (Jobs job in jobs)
                    {
                        job.actual_comm = job.rands_commission;
                        job.actual_override = job.rands_override;
                        job.actual_profit = job.rands_profit;

                    }
                }

                foreach (Jobs job in jobs)
                {
                    job.actual_comm = job.rands_commission;
                    job.actual_override = job.rands_override;
                    job.actual_profit = job.rands_profit;

                    job.balanced_to_percent = (int)job.discount;
                    job.balanced_to_new_job_price = job.total_price;

                    if (job.stock_type == 1)
                    {
                        if (job.fu == 0)
                        {

                            int jj = 0;

                            // Discounts 0, 5 and 10 map to starting rows 1, 2 and 3; the walk goes
                            // up to row 3, the 15 percent level.
                            if (job.balanced_to_percent < 15)
                            {
                                if (job.balanced_to_percent == 0)
                                    jj = 1;
                                else if (job.balanced_to_percent == 5)
                                    jj = 2;
                                else if (job.balanced_to_percent == 10)
                                    jj = 3;

                                StockWrapper s = (StockWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Stock[job.stock];

                                if (s != null)
                                {
                                    SupplierWrapper weWillBuyFromSupplier = (SupplierWrapper)RaldeVikCache.getCache().RaldeVikWrapper.suppliers[s.stock.supplier];
                                    if (weWillBuyFromSupplier.supplier.supplier_id == 1 || weWillBuyFromSupplier.supplier.supplier_code.StartsWith("EXT"))
                                    {
                                        //SKIP QUALITY BUT LEAVE ALL THE REST
                                    }
                                    else
                                    {
                                        if (cb_street_type.Text == "Residential")
                                        {
                                            ArrayList priceCalcStuff = this.priceCalculator.returnObjectsToGridForStock(s.stock);

                                            ArrayList priceCalcVars = (ArrayList)priceCalcStuff[1];

                                            decimal jobDifference = 0;

                                            for (int x = jj; x < 4; x++)
                                            {
                                                string[] calcObj = (string[])priceCalcVars[x];

                                                double priceOfQualityLevel = Convert.ToDouble(calcObj[1]) * job.quantity;
                                                // A row is taken only while a shortfall remains and
                                                // its price fits within the current price plus the
                                                // negative overQuote.
                                                if (priceOfQualityLevel <= (job.balanced_to_new_job_price + overQuote) && overQuote < 0)
                                                {
                                                    // The first accepted row is measured from
                                                    // actual_sold_at and later ones from the previous
                                                    // level. Example: sold at 10000, overQuote -600, row
                                                    // 9300 gives a difference of -700 and overQuote
                                                    // becomes +100.
                                                    jobDifference = (decimal)priceOfQualityLevel - (decimal)(jobDifference == 0 ? job.actual_sold_at : job.balanced_to_new_job_price);

                                                    job.balanced_to_new_job_price = priceOfQualityLevel;

                                                    job.actual_profit = Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((Convert.ToDouble(calcObj[10]) * job.quantity).ToString()));
                                                    job.actual_comm = Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((Convert.ToDouble(calcObj[8]) * job.quantity).ToString()));
                                                    job.actual_override = Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((Convert.ToDouble(calcObj[9]) * job.quantity).ToString()));

                                                    if (x == 1)
                                                    {
                                                        balanced = true;
                                                        overQuote -= (double)jobDifference;
                                                        job.balanced_to_percent = 5;
                                                    }
                                                    if (x == 2)
                                                    {
                                                        balanced = true;
                                                        overQuote -= (double)jobDifference;
                                                        job.balanced_to_percent = 10;
                                                    }
                                                    if (x == 3)
                                                    {
                                                        balanced = true;
                                                        overQuote -= (double)jobDifference;
                                                        job.balanced_to_percent = 15;
                                                    }

                                                    // Only stored jobs are saved in this branch.
                                                    if (job.id > 0)
                                                        RaldeVikCache.getCache().connect.save(job);
                                                }
                                                else if (x == 3 && overQuote < 0)
                                                {
                                                    if (x == 3)
                                                    {
                                                        jobDifference = (decimal)priceOfQualityLevel - (decimal)(jobDifference == 0 ? job.actual_sold_at : job.balanced_to_new_job_price);
                                                        job.balanced_to_new_job_price = priceOfQualityLevel;

                                                        job.actual_profit = Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((Convert.ToDouble(calcObj[10]) * job.quantity).ToString()));
                                                        job.actual_comm = Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((Convert.ToDouble(calcObj[8]) * job.quantity).ToString()));
                                                        job.actual_override = Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((Convert.ToDouble(calcObj[9]) * job.quantity).ToString()));

                                                        balanced = true;
                                                        overQuote -= (double)jobDifference;
                                                        job.balanced_to_percent = 15;
                                                    }
                                                }
                                            }
                                        }

                                    }
                                }

                            }



                        }
                    }
                }

            }

            // Starts the sums again from the actual figures that the re-pricing produced.
            overComm = 0.0;
            overFunds = 0.0;
            overOverride = 0.0;
            overConstruct = 0.0;
            overLabour = 0.0;
            overProfit = 0.0;
            double totOrderTotalPrice = 0.0;
            double totOrderPaving = 0.0;
            double totOrdStock = 0.0;
            double totordPavingCommission = 0.0;
            double totOrdExtrasCommission = 0.0;


            foreach (Jobs job in jobs)
            {
                if (job.fu == 0)
                {
                    overComm += job.actual_comm;
                    overFunds += job.rands_funds;
                    overOverride += job.actual_override;
                    overConstruct += job.rands_construction;
                    overLabour += job.rands_labour;
                    overProfit += job.actual_profit;

                    if (job.stock_type == 1)
                    {
                        totOrderPaving += job.actual_sold_at;
                        totordPavingCommission += job.actual_comm;
                        totOrderTotalPrice += job.total_price;
                        // Stock-to-order price times quantity, compared with the total price
                        // further down to give the discount percentage.
                        totOrdStock += job.stock_to_order_price * job.quantity;
                    }
                    else
                        totOrdExtrasCommission += job.actual_comm;

                }
            }
            overQuote = 0.0;
            // Adds back the clamped cartage and stock surpluses that the re-sum left out of
            // profit.
            overProfit += labourCost + stocktoOrderCost;
            overQuote = order.sale_price - overComm - overFunds - overOverride - overConstruct - overLabour - overProfit - actualStockToOrder - actualCartage + ordDifference;

            // The half split applies only when no fu 0 line keeps a discount and the stored street
            // type is not Commercial.
            bool balance = true;
            foreach (Jobs job in jobs)
            {
                if (job.balanced_to_percent > 0 && job.fu == 0)
                {
                    balance = false;
                    break;
                }
            }

            if (order.street_type == "Commercial")
                balance = false;

            if (balance)
            {
                // Half each to commission and profit, rounded down: 1001 gives 500 each, and the 1
                // left over reaches funds at the end. Math.Floor rounds negatives down too, so
                // -1001 gives -501.
                overComm += System.Math.Floor(overQuote / 2);
                overProfit += System.Math.Floor(overQuote / 2);
                lblOverQuote.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(System.Math.Floor(overQuote / 2).ToString());
                lblExtraPercent.Text = "0";
            }
            else
            {
                lblOverQuote.Text = "0";
                lblExtraPercent.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(System.Math.Floor(overQuote / 3).ToString());
                // A shortfall forces approval and locks the checkbox, so the loss is shared across
                // commission, override and profit in thirds.
                if (overQuote < 0)
                {
                    this.cbApproveExtraPercent.Checked = true;
                    this.cbApproveExtraPercent.Enabled = false;
                    MessageBox.Show("There is a negative value\nAll stock has been balanced to 15% discount\nDeductions will come out of\nProfit\nOverride\nCommission", "WARNING");
                }
                if (cbApproveExtraPercent.Checked)
                {
                    overComm += System.Math.Floor(overQuote / 3);
                    overOverride += System.Math.Floor(overQuote / 3);
                    overProfit += System.Math.Floor(overQuote / 3);
                }
                else
                {
                    // Without approval the whole remainder goes to profit.
                    overProfit += System.Math.Floor(overQuote);
                }
            }

            // Labour on fu 1 lines plus the extras cost built up from Order_Stock is taken off
            // commission and shown on its own label.
            double totalExtraSubContract = 0;
            foreach (Jobs job in jobs)
            {
                if (job.fu == 1)
                {
                    totalExtraSubContract += job.rands_labour;
                }
            }
            totalExtraSubContract += extraCartage;

            overComm -= totalExtraSubContract;
            lblFu.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(totalExtraSubContract.ToString());

            lblPavingComm.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(totordPavingCommission.ToString());
            lblExtraComm.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(totOrdExtrasCommission.ToString());

            lblTotalProfit.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(overProfit.ToString());
            lblTotalComm.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(overComm.ToString());
            lblTotalOverride.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(overOverride.ToString());
            LblTotalConstruction.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(overConstruct.ToString());
            lblActualMetres.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(actualMetres.ToString());
            // Discount given as a percentage of total price: stock 9000 against total 10000 gives
            // -10. A total of 0 gives NaN or Infinity.
            totOrdStock = (totOrdStock - totOrderTotalPrice) / totOrderTotalPrice * 100;  // total discount
            // Profit divided by residential_percent_zero from the cached profit settings, then
            // compared with actual metres.
            double actualSalvage = overProfit / RaldeVikCache.getCache().RaldeVikWrapper.profit.residential_percent_zero;
            double actualSalvageM2 = actualSalvage - actualMetres;

            lblSalvageMetres.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(actualSalvage.ToString());
            lblDifference.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(actualSalvageM2.ToString());
            lblDiscountGiven.Text = Math.Round(totOrdStock, 2).ToString();

            // Leftover after every split, this time without ordDifference; it is added to funds so
            // the totals add up to the sale price.
            overQuote = order.sale_price - overComm - overFunds - overOverride - overConstruct - overLabour - overProfit - actualStockToOrder - actualCartage;

            // The chained assignment adds the leftover to overFunds and stores the result in the
            // field.
            this.funds = overFunds += overQuote;
            this.construction = overConstruct;

            this.save();


            MessageBox.Show("Done");

            btn_save.Enabled = true;

            // The balanced-to total comes from the cached order wrapper; for an order that is not
            // cached it stays 0.
            OrderWrapper ow = (OrderWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Orders[order.id];

            double totalPrice = 0;

            if (ow != null)
            {
                foreach (JobsWrapper job in ow.Jobs.Values)
                {
                    if (job.job.stock_type == 1)
                    {
                        totalPrice += job.job.balanced_to_new_job_price;
                    }
                }
            }


            tbBalancedTo.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(totalPrice.ToString());
            // A profit or commission of zero or below opens the error window and appends a
            // timestamped note with the employee name and selected stock code to the comments.
            if (overProfit <= 0 || overComm <= 0)
            {
                Error errWindow = new Error();
                errWindow.ShowDialog();

                tb_comments.Text += DateTime.Now.ToString("yyyy-MM-dd HH:mm") + " - (" + RaldeVikCache.getCache().employee.employee_name + " ) :  ERROR ON MINUS OR 0 VALUE DISPLAYED " + stockSelected.stock_code + "\n";
            }

            // The completed checkbox appears only when nothing is due, sign-off is ticked and a
            // completion date has been entered.
            if (order.payment_due <= 0 && cbSignOffRecieved.Checked && tbCompletionDate.Text != "")
                cbJobCompleted.Visible = true;
        }
    }
}
