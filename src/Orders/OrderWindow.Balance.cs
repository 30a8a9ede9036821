/*
 * Balances one order in the order window. It totals commission, override, profit, labour and stock
 * cost from the order's jobs and its Order_Stock rows, and compares the total with the sale price.
 * It then moves paving jobs up or down the discount rows of the price grid until the leftover is
 * used up or the deficit is covered. The result is split into commission, profit, override and the
 * tbo figure, shown on the window's labels, and persisted through save() and the cache's
 * connection. The inputs are the window's labels (parsed as numbers), this.order with this.jobs,
 * and the per-job stock_as_is snapshots in orderWrapperPreCached. Saved orders are routed
 * elsewhere in two cases: not-new orders outside the JHB region go to OldBalanceButton, and new
 * ones go to dothebalanceOld, so the body here runs for unsaved orders and for saved, not-new JHB
 * orders.
 */
namespace RaldeVik.Orders
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Windows.Forms;
    using RaldeVik;
    using RaldeVik.Cache;
    using RaldeVik.Qservice;

    public partial class OrderWindow : Form
    {
        /// <summary>
        /// When autobalance is set, the rebalance prompt, the negative-value warning and the error
        /// dialog are skipped, so the method can run without a user and record problems in
        /// negativevalue. showBox additionally gates the progress and Done messages.
        /// </summary>
        public void dothebalance(bool showBox)
        {
            // An order counts as completed when the rep is invoiced, the override and petrol are
            // paid and the builder is invoiced. Rebalancing it recomputes the figures those
            // payments were based on, so an interactive user must confirm, and answering No
            // returns with nothing changed.
            if ((((this.order.sales_rep_invoiced == 1) && (this.order.override_paid == 1)) && (this.order.petrol_paid == 1)) && (this.order.builder_invoiced == 1))
            {
                if (!this.autobalance)
                {
                    if (MessageBox.Show("Order has been completed, rebalance?", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.No))
                    {
                        return;
                    }
                }
            }
            // Saved orders with new_order 0 outside the JHB region are balanced by
            // OldBalanceButton instead, and nothing below runs for them.
            if (this.order.new_order == 0)
            {
                if (RaldeVikCache.getCache().RaldeVikWrapper.glob.region != "JHB")
                {
                    if (this.order.id > 0)
                    {
                        this.OldBalanceButton();
                        return;
                    }
                }
            }
            // Saved orders flagged new_order 1 go to dothebalanceOld with the same showBox.
            // Unsaved orders (id 0) always take the inline path below, whatever their flags,
            // because both reroutes require a positive id.
            if ((this.order.new_order == 1) && (this.order.id > 0))
            {
                this.dothebalanceOld(showBox);
            }
            else
            {
                // The VO commission label is copied and timer1 stopped before balancing. The
                // approve-extra-percent box is re-enabled here because a negative result further
                // down may lock it again.
                this.lblVOComm.Text = this.vo1.lblComm.Text;
                this.timer1.Stop();
                this.cbApproveExtraPercent.Enabled = true;
                this.btnbalance.BackColor = Color.Transparent;
                // Follow-up jobs (fu == 1) are kept out of the main totals. Their sold-at amount
                // is used in the contract-price check just below, and their labour is needed at
                // the end for the builder overpayment check.
                double fuLabour = 0.0;
                double fuSoldAt = 0.0;
                foreach (Jobs fuJobLine in this.jobs)
                {
                    if (fuJobLine.fu == 1)
                    {
                        fuSoldAt += fuJobLine.actual_sold_at;
                        fuLabour += fuJobLine.rands_labour;
                    }
                }
                if (Convert.ToDouble(this.lblContractPrice.Text) < (Convert.ToDouble(this.tb_ovTotalIncl.Text) - fuSoldAt))
                {
                    if (!this.autobalance && showBox)
                    {
                        MessageBox.Show("Attempting to balance");
                    }
                }
                // The order takes its contract price, sale price and VAT from the labels, so those
                // labels must already hold current numeric values. sale_price is the figure every
                // cost is subtracted from below.
                this.order.contract_price = Convert.ToDouble(this.lblContractPrice.Text);
                this.order.sale_price = Convert.ToDouble(this.lblDSalePrice.Text);
                this.order.vat = Convert.ToDouble(this.lblVAT.Text);
                // A new order, or one whose override percentage is zero, gets the default from the
                // cached profit settings. This percentage later sizes the override share of any
                // extra or missing amount.
                if ((this.order.id == 0) || (this.order.overide_percent == 0.0))
                {
                    this.order.overide_percent = RaldeVikCache.getCache().RaldeVikWrapper.profit.over_ride_percent_zero;
                }
                // For saved orders, jobs queued in jobsToRemove are soft-deleted: deleted holds
                // "no" for live rows and a timestamp for removed ones, which is why the queries
                // below filter on deleted = 'no'. Each removed job's live Order_Stock rows are
                // stamped the same way. The job is then dropped from the global job cache and from
                // this order's cached wrapper, so later lookups no longer see it. These saves
                // happen before the early return in the job loop can stop the method.
                if (this.order.id > 0)
                {
                    foreach (Jobs removedJob in this.jobsToRemove)
                    {
                        removedJob.deleted = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        RaldeVikCache.getCache().connect.save(removedJob);
                        foreach (Order_Stock removedStock in RaldeVikCache.getCache().connect.retrieveAll(new Order_Stock(), "WHERE job_id = " + removedJob.id.ToString() + " AND deleted = 'no'"))
                        {
                            removedStock.deleted = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            RaldeVikCache.getCache().connect.save(removedStock);
                        }
                        RaldeVikCache.getCache().RaldeVikWrapper.Jobs.Remove(removedJob.id);
                        OrderWrapper removedOrderWrapper = (OrderWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Orders[this.order.id];
                        if (removedOrderWrapper != null)
                        {
                            removedOrderWrapper.Jobs.Remove(removedJob.id);
                        }
                    }
                }
                // The invoice and override buttons are enabled and the paving and extra totals are
                // copied from the quote fields before any figure is computed. They therefore
                // change even when the method returns early in the job loop.
                this.btnInvoiceBuilder.Enabled = true;
                this.lblPavingTotal.Text = this.tb_ovM2SoldAt.Text;
                this.lblExtraTotal.Text = this.tb_ovExtraR.Text;
                this.btnInvoiceSalesRep.Enabled = true;
                this.btnPayOverride.Enabled = true;
                double fuExtra = 0.0;
                double totalComm = 0.0;
                double totalFunds = 0.0;
                double totalOverride = 0.0;
                double totalConstruction = 0.0;
                double totalLabour = 0.0;
                double totalProfit = 0.0;
                double totalCartage = 0.0;
                double brickCost = 0.0;
                double orderedStockCost = 0.0;
                double orderedCartage = 0.0;
                double pavingMetres = 0.0;
                // These accumulators feed the first pass. fuExtra collects rubble surplus and
                // follow-up stock costs, and brickCost is the stock cost at quoted prices.
                // orderedStockCost and orderedCartage are what the Order_Stock rows record as
                // bought, and pavingMetres sums the quantity of paving jobs.
                ArrayList fuJobs = new ArrayList();
                // For a saved order an OrderStock is constructed with the window, the jobs and the
                // order. The instance is not kept, so only what its constructor does matters here.
                if (this.order.id > 0)
                {
                    new OrderStock(this, this.jobs, this.order);
                }
                foreach (Jobs orderJob in this.jobs)
                {
                    // Each saved job whose stock item is in the cache gets a stock_as_is snapshot
                    // of that item if none exists yet for its job_id. An existing snapshot is not
                    // overwritten here, so later changes to the stock item do not alter the cost
                    // basis of jobs that already have one.
                    if (orderJob.id > 0)
                    {
                        StockWrapper jobStock = (StockWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Stock[orderJob.stock];
                        if (jobStock != null)
                        {
                            ArrayList savedStockAsIs = RaldeVikCache.getCache().connect.retrieveAll(new stock_as_is(), "WHERE job_id = " + orderJob.id.ToString());
                            if (savedStockAsIs.Count == 0)
                            {
                                stock_as_is stockAsIs = RaldeVikCache.getCache().RaldeVikWrapper.returnstockasis(jobStock.stock);
                                stockAsIs.job_id = orderJob.id;
                                RaldeVikCache.getCache().connect.save(stockAsIs);
                            }
                        }
                    }
                    // Non-follow-up jobs feed the totals. Follow-up jobs are only collected in
                    // fuJobs, so their Order_Stock rows can be recognised below.
                    if (orderJob.fu == 0)
                    {
                        // isNewJob is taken before the save below assigns an id. A job saved for
                        // the first time in this call therefore still takes the current stock
                        // price, rather than looking for a snapshot in orderWrapperPreCached.
                        bool isNewJob = orderJob.id == 0;
                        // A job added to an already saved order is saved here with the order id
                        // and deleted "no". The id returned by the save is copied back, so later
                        // lookups and saves use it. For an unsaved order, jobs stay at id 0.
                        if ((this.order.id > 0) && (orderJob.id == 0))
                        {
                            orderJob.order = this.order.id;
                            orderJob.deleted = "no";
                            Jobs savedJob = (Jobs)RaldeVikCache.getCache().connect.save(orderJob);
                            orderJob.id = savedJob.id;
                        }
                        totalCartage += orderJob.rands_cartage;
                        totalComm += orderJob.rands_commission;
                        totalFunds += orderJob.rands_funds;
                        totalOverride += orderJob.rands_override;
                        totalConstruction += orderJob.rands_construction;
                        totalLabour += orderJob.rands_labour;
                        totalProfit += orderJob.rands_profit;
                        // Paving jobs (stock_type 1) add to the metres total and start with
                        // balanced_to_percent equal to their discount truncated to an int. E.g. a
                        // discount of 10.0 gives 10 and 7.9 gives 7.
                        if (orderJob.stock_type == 1)
                        {
                            pavingMetres += orderJob.quantity;
                            orderJob.balanced_to_percent = (int)orderJob.discount;
                        }
                        // Brick cost is rands_brick times quantity plus wastage, e.g. 120 per unit
                        // × (50 + 3) = 6360. New jobs are priced from the live stock item and
                        // saved jobs from their snapshot in orderWrapperPreCached; items marked
                        // profit_only add nothing.
                        if (isNewJob)
                        {
                            StockWrapper newStock = (StockWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Stock[orderJob.stock];
                            if (newStock != null)
                            {
                                if (newStock.stock.profit_only == 0)
                                {
                                    brickCost += newStock.stock.rands_brick * (orderJob.quantity + orderJob.wastage_quantity);
                                }
                            }
                        }
                        else
                        {
                            // Any exception while reading the snapshot, such as
                            // orderWrapperPreCached being null, shows a message and returns from
                            // the whole method. By then, removed jobs, new jobs and snapshots
                            // written above are already saved, but none of the totals, labels or
                            // the save() below happen.
                            try
                            {
                                stock_as_is cachedStock = (stock_as_is)this.orderWrapperPreCached.stock[orderJob.id];
                                if ((cachedStock != null) && (cachedStock.profit_only == 0))
                                {
                                    double stockCost = (cachedStock.rands_brick * orderJob.quantity) + (cachedStock.rands_brick * orderJob.wastage_quantity);
                                    brickCost += stockCost;
                                }
                            }
                            catch
                            {
                                MessageBox.Show("Failed. Please cose and open from order screen");
                                return;
                            }
                        }
                    }
                    else
                    {
                        fuJobs.Add(orderJob);
                    }
                }
                double unorderedStock = 0.0;
                // These are the order's live stock-to-order rows; an unsaved order queries with
                // order_id 0. With no rows the user is told, and ordered cost and cartage stay at
                // zero.
                ArrayList orderStock = RaldeVikCache.getCache().connect.retrieveAll(new Order_Stock(), "WHERE deleted = 'no' AND order_id = " + this.order.id.ToString());
                if (orderStock.Count == 0)
                {
                    if (this.order.id > 0)
                    {
                        MessageBox.Show("Please setup Stock to Order to balance correct");
                    }
                    else
                    {
                        MessageBox.Show("Order Stock will be setup when you balance the saved order\n******Figures will show higher because Order has not been saved******");
                    }
                }
                else
                {
                    // Rows flagged remove_from_stock_to_order are skipped entirely. The inner scan
                    // marks a row as follow-up when its job_id matches any follow-up job.
                    foreach (Order_Stock stockLine in orderStock)
                    {
                        if (stockLine.remove_from_stock_to_order == 0)
                        {
                            bool notFollowUp = true;
                            foreach (Jobs fuJob in fuJobs)
                            {
                                if (fuJob.id == stockLine.job_id)
                                {
                                    notFollowUp = false;
                                }
                            }
                            // For normal rows the job's snapshot decides two things. A
                            // non-cartage, non-rubble item not yet ordered adds its bought price
                            // to unorderedStock. A rubble item forces the rubble path even when
                            // the row itself is not flagged is_rubble. Without a snapshot, nothing
                            // is added to unorderedStock and only the row's own flag decides the
                            // rubble path.
                            if (notFollowUp)
                            {
                                stock_as_is lineStock = (stock_as_is)this.orderWrapperPreCached.stock[stockLine.job_id];
                                int isRubble = 0;
                                if (lineStock != null)
                                {
                                    if ((lineStock.is_cartage != 1) && (stockLine.ordered == 0))
                                    {
                                        if (lineStock.rubble == 0)
                                        {
                                            unorderedStock += stockLine.bought_price;
                                        }
                                    }
                                    if (lineStock.rubble == 1)
                                    {
                                        isRubble = 1;
                                    }
                                }
                                // Non-rubble rows count in full toward ordered stock cost and
                                // cartage.
                                if ((stockLine.is_rubble == 0) && (isRubble == 0))
                                {
                                    orderedStockCost += stockLine.bought_price;
                                    orderedCartage += stockLine.cartage;
                                }
                                else
                                {
                                    // Rubble rows are prorated against rubble_order. When
                                    // rubble_order exceeds quantity, e.g. bought_price 1000,
                                    // quantity 10, rubble_order 12, cartage 240: stock cost +1000,
                                    // cartage +240/12×10 = 200, and fuExtra +240 + 100×2 = 440.
                                    // The division uses doubles, so a zero quantity gives infinity
                                    // or NaN rather than an exception.
                                    double rubbleOrder = stockLine.rubble_order;
                                    if ((rubbleOrder - stockLine.quantity) > 0.0)
                                    {
                                        orderedStockCost += stockLine.bought_price;
                                        orderedCartage += (stockLine.cartage / rubbleOrder) * stockLine.quantity;
                                        fuExtra += stockLine.cartage + ((stockLine.bought_price / stockLine.quantity) * (rubbleOrder - stockLine.quantity));
                                    }
                                    else
                                    {
                                        // Otherwise cost and cartage are cut down to rubble_order
                                        // units. E.g. bought_price 1000, cartage 240, quantity 10,
                                        // rubble_order 8 give cost 1000 − 100×2 = 800 and cartage
                                        // 240 − 24×2 = 192.
                                        orderedStockCost += stockLine.bought_price - ((stockLine.bought_price / stockLine.quantity) * (stockLine.quantity - rubbleOrder));
                                        orderedCartage += stockLine.cartage - ((stockLine.cartage / stockLine.quantity) * (stockLine.quantity - rubbleOrder));
                                    }
                                }
                            }
                            else
                            {
                                // Stock rows of follow-up jobs add their cartage and bought price
                                // to fuExtra. Unless a manual follow-up amount is used, fuExtra is
                                // taken off commission at the end.
                                fuExtra += stockLine.cartage + stockLine.bought_price;
                            }
                        }
                    }
                }
                double cartageProfit = totalCartage - orderedCartage;
                double stockProfit = 0.0;
                // tbo starts as quoted brick cost minus ordered stock cost plus stock not yet
                // ordered. It is computed before orderedStockCost is replaced below, so it keeps
                // that difference, e.g. brick 10000, ordered 9200 and unordered 500 give 1300.
                double tbo = (brickCost - orderedStockCost) + unorderedStock;
                // For an unsaved order, the ordered figures are set equal to the quoted ones, and
                // no cartage or stock profit is recognised.
                if (this.order.id == 0)
                {
                    stockProfit = 0.0;
                    orderedStockCost = brickCost;
                    this.order.sale_price = Convert.ToDouble(this.lblDSalePrice.Text);
                    cartageProfit = 0.0;
                    orderedCartage = totalCartage;
                }
                double cartageAdjust = 0.0;
                // Cartage quoted above what was ordered is recorded on the order as cartage_profit
                // and added to profit. cartageAdjust adds the same amount back into remaining, so
                // the two cancel there and cartage profit does not change how far jobs are
                // rebalanced. E.g. quoted 2000 and ordered 1700 give cartage_profit 300, with
                // totalProfit +300 and remaining −300 + 300.
                if (cartageProfit > 0.0)
                {
                    orderedCartage = totalCartage;
                    this.order.cartage_profit = cartageProfit;
                    cartageAdjust = cartageProfit;
                    totalProfit += cartageProfit;
                }
                else
                {
                    cartageProfit = 0.0;
                }
                // stockProfit is still zero at this point, so orderedStockCost is set to brickCost
                // and remaining is computed from the quoted brick cost.
                if (stockProfit >= 0.0)
                {
                    orderedStockCost = brickCost;
                }
                else
                {
                    stockProfit = 0.0;
                }
                if ((orderedStockCost == 0.0) && (this.order.id == 0))
                {
                    this.order.sale_price = Convert.ToDouble(this.lblDSalePrice.Text);
                }
                // remaining is the sale price left after every quoted share, the brick cost and
                // the quoted cartage. E.g. sale 50000 less comm 5000, funds 1000, override 2000,
                // construction 3000, labour 8000, profit 10000, stock 18000 and cartage 2000
                // leaves 1000. A positive remaining is spent by moving paving jobs to smaller
                // discounts at higher prices; a negative one is covered by moving them to larger
                // discounts.
                double remaining = ((((((((this.order.sale_price - totalComm) - totalFunds) - totalOverride) - totalConstruction) - totalLabour) - totalProfit) - orderedStockCost) - totalCartage) + cartageAdjust;
                if (remaining > 0.0)
                {
                    // discountedJobs holds at most one job because of the break. When no
                    // non-follow-up paving job has a discount, actual commission, override and
                    // profit are reset to the quoted values.
                    ArrayList discountedJobs = new ArrayList();
                    foreach (Jobs discountJob in this.jobs)
                    {
                        if (discountJob.stock_type == 1)
                        {
                            if (discountJob.discount > 0.0)
                            {
                                if (discountJob.fu == 0)
                                {
                                    discountedJobs.Add(discountJob);
                                    break;
                                }
                            }
                        }
                    }
                    if (discountedJobs.Count == 0)
                    {
                        foreach (Jobs resetJob in this.jobs)
                        {
                            resetJob.actual_comm = resetJob.rands_commission;
                            resetJob.actual_override = resetJob.rands_override;
                            resetJob.actual_profit = resetJob.rands_profit;
                        }
                    }
                    // Every job restarts from its quoted state: actual commission, override and
                    // profit equal the rands_ values, balanced_to_percent is the truncated
                    // discount, and balanced_to_new_job_price is total_price. Each balancing
                    // therefore starts from the quote, not from an earlier result.
                    foreach (Jobs balanceJob in this.jobs)
                    {
                        balanceJob.actual_comm = balanceJob.rands_commission;
                        Console.WriteLine(balanceJob.actual_comm.ToString() + "|" + balanceJob.rands_commission.ToString());
                        balanceJob.actual_override = balanceJob.rands_override;
                        balanceJob.actual_profit = balanceJob.rands_profit;
                        balanceJob.balanced_to_percent = (int)balanceJob.discount;
                        balanceJob.balanced_to_new_job_price = balanceJob.total_price;
                        StockWrapper balanceStock = (StockWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Stock[balanceJob.stock];
                        if (balanceStock != null)
                        {
                            SupplierWrapper balanceSupplier = (SupplierWrapper)RaldeVikCache.getCache().RaldeVikWrapper.suppliers[balanceStock.stock.supplier];
                            try
                            {
                                // Stock from supplier_id 1, or from a supplier whose code starts
                                // with "EXT", is reclassified as stock_type 2. That takes the job
                                // out of rebalancing and puts its commission in the extra total
                                // rather than the paving total. When the cached lookup throws, for
                                // instance on a supplier missing from the cache, the Supplier row
                                // is read from the database instead.
                                if ((balanceSupplier.supplier.supplier_id == 1) || balanceSupplier.supplier.supplier_code.StartsWith("EXT"))
                                {
                                    balanceJob.stock_type = 2;
                                }
                            }
                            catch
                            {
                                Supplier supplier = (Supplier)RaldeVikCache.getCache().connect.retrieveAll(new Supplier(), "WHERE id = " + balanceStock.stock.supplier.ToString())[0];
                                if ((supplier.supplier_id == 1) || supplier.supplier_code.StartsWith("EXT"))
                                {
                                    balanceJob.stock_type = 2;
                                }
                            }
                        }
                        if ((balanceJob.fu != 1) && (balanceJob.stock_type == 1))
                        {
                            if (balanceJob.fu == 0)
                            {
                                // The start row is the one just below the job's discount: 5 → row
                                // 0, 10 → row 1, 15 → row 2, and any other value keeps row 0. Row
                                // i is recorded as 5×i percent (0, 5, 10, 15), as the assignments
                                // in both branches show.
                                int startIndex = 0;
                                if (balanceJob.balanced_to_percent > 0)
                                {
                                    switch (balanceJob.balanced_to_percent)
                                    {
                                        case 5:
                                            startIndex = 0;
                                            break;

                                        case 10:
                                            startIndex = 1;
                                            break;

                                        case 15:
                                            startIndex = 2;
                                            break;
                                    }
                                    StockWrapper priceStock = (StockWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Stock[balanceJob.stock];
                                    stock_as_is preCachedStock = null;
                                    if (this.orderWrapperPreCached != null)
                                    {
                                        preCachedStock = (stock_as_is)this.orderWrapperPreCached.stock[balanceJob.id];
                                    }
                                    if (priceStock != null)
                                    {
                                        // Discount rows are used only for the Residential street
                                        // type; any other type changes nothing in this branch. The
                                        // grid is built from the job's snapshot when one exists,
                                        // otherwise from the live stock item. Its second element
                                        // holds the discount rows: column 1 is the unit price, and
                                        // columns 8, 9 and 10 times quantity become commission,
                                        // override and profit.
                                        if (this.cb_street_type.Text == "Residential")
                                        {
                                            ArrayList gridObjects;
                                            if (preCachedStock == null)
                                            {
                                                gridObjects = this.priceCalculator.returnObjectsToGridForStock(priceStock.stock);
                                            }
                                            else
                                            {
                                                gridObjects = this.priceCalculator.returnObjectsToGridForStockOrderWindow(preCachedStock);
                                            }
                                            ArrayList discountRows = (ArrayList)gridObjects[1];
                                            decimal priceChange = 0M;
                                            int rowIndex = startIndex;
                                            // The walk runs from the start row toward row 0 and
                                            // accepts a row when its price fits within the job's
                                            // current price plus remaining. remaining is shared
                                            // across jobs, so earlier jobs in this.jobs get the
                                            // first claim. E.g. discount 10, quantity 50,
                                            // total_price 5000, remaining 800: row 1 at 110 gives
                                            // 5500 ≤ 5800, so remaining drops to 300 and the job
                                            // is at 5%. Row 0 at 120 then gives 6000 > 5800 and is
                                            // skipped.
                                            while (rowIndex > -1)
                                            {
                                                string[] row = (string[])discountRows[rowIndex];
                                                double newPrice = Convert.ToDouble(row[1]) * balanceJob.quantity;
                                                if (newPrice <= (balanceJob.balanced_to_new_job_price + remaining))
                                                {
                                                    // The walk stops without changing the job when the
                                                    // row's label equals the job's own discount.
                                                    if (((int)balanceJob.discount == 5) && (row[0] == "5%"))
                                                    {
                                                        break;
                                                    }
                                                    if (((int)balanceJob.discount == 10) && (row[0] == "10%"))
                                                    {
                                                        break;
                                                    }
                                                    if (((int)balanceJob.discount == 15) && (row[0] == "15%"))
                                                    {
                                                        break;
                                                    }
                                                    priceChange = ((decimal)newPrice) - ((decimal)balanceJob.balanced_to_new_job_price);
                                                    balanceJob.balanced_to_new_job_price = newPrice;
                                                    balanceJob.actual_profit = Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((Convert.ToDouble(row[10]) * balanceJob.quantity).ToString()));
                                                    balanceJob.actual_comm = Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((Convert.ToDouble(row[8]) * balanceJob.quantity).ToString()));
                                                    balanceJob.actual_override = Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((Convert.ToDouble(row[9]) * balanceJob.quantity).ToString()));
                                                    // Reaching row 0 sets the job to no discount and
                                                    // ends the walk before the save below, so that step
                                                    // is not written here. Rows 1 and 2 set 5 and 10
                                                    // percent and are saved with deleted "no".
                                                    if (rowIndex == 0)
                                                    {
                                                        remaining -= (double)priceChange;
                                                        balanceJob.balanced_to_percent = 0;
                                                        break;
                                                    }
                                                    if (rowIndex == 1)
                                                    {
                                                        remaining -= (double)priceChange;
                                                        balanceJob.balanced_to_percent = 5;
                                                    }
                                                    if (rowIndex == 2)
                                                    {
                                                        remaining -= (double)priceChange;
                                                        balanceJob.balanced_to_percent = 10;
                                                        startIndex = rowIndex;
                                                    }
                                                    balanceJob.deleted = "no";
                                                    RaldeVikCache.getCache().connect.save(balanceJob);
                                                }
                                                rowIndex--;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if (remaining < 0.0)
                {
                    // As in the positive branch, undiscountedJobs holds at most one job. When no
                    // non-follow-up paving job is below 15 percent, the actual amounts are reset,
                    // and every job then restarts from its quoted prices and discounts.
                    ArrayList undiscountedJobs = new ArrayList();
                    foreach (Jobs undiscountedJob in this.jobs)
                    {
                        if ((undiscountedJob.stock_type == 1) && (undiscountedJob.fu == 0))
                        {
                            if (undiscountedJob.discount < 15.0)
                            {
                                if (undiscountedJob.fu == 0)
                                {
                                    undiscountedJobs.Add(undiscountedJob);
                                    break;
                                }
                            }
                        }
                    }
                    if (undiscountedJobs.Count == 0)
                    {
                        foreach (Jobs clearJob in this.jobs)
                        {
                            clearJob.actual_comm = clearJob.rands_commission;
                            clearJob.actual_override = clearJob.rands_override;
                            clearJob.actual_profit = clearJob.rands_profit;
                        }
                    }
                    foreach (Jobs startJob in this.jobs)
                    {
                        startJob.actual_comm = startJob.rands_commission;
                        startJob.actual_override = startJob.rands_override;
                        startJob.actual_profit = startJob.rands_profit;
                        startJob.balanced_to_percent = (int)startJob.discount;
                        startJob.balanced_to_new_job_price = startJob.total_price;
                    }
                    // The sweeps repeat while remaining is negative, up to a pass limit. passes
                    // grows by 3 per sweep, and the loop stops once it exceeds 20 per job. With 2
                    // jobs the cap is 40, so at most 14 sweeps run (passes 0, 3, …, 39). With no
                    // jobs, one empty sweep runs and remaining stays negative.
                    int passes = 0;
                    while (remaining < 0.0)
                    {
                        if (passes > (this.jobs.Count * 20))
                        {
                            break;
                        }
                        foreach (Jobs negJob in this.jobs)
                        {
                            // A job with no deleted value gets "no" before any save below. A sweep
                            // ends as soon as remaining turns positive.
                            if (negJob.deleted == null)
                            {
                                negJob.deleted = "no";
                            }
                            if (remaining > 0.0)
                            {
                                break;
                            }
                            StockWrapper negStock = (StockWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Stock[negJob.stock];
                            if (negStock != null)
                            {
                                // A supplier missing from the cache is loaded by id from the
                                // database and stored in the cache for later lookups. The same
                                // rule for supplier_id 1 and "EXT" codes then moves the job to
                                // stock_type 2.
                                SupplierWrapper negSupplier = (SupplierWrapper)RaldeVikCache.getCache().RaldeVikWrapper.suppliers[negStock.stock.supplier];
                                if (negSupplier == null)
                                {
                                    ArrayList suppliersFound = RaldeVikCache.getCache().connect.retrieveAll(new Supplier(), "WHERE id = " + negStock.stock.supplier.ToString());
                                    if (suppliersFound.Count > 0)
                                    {
                                        Supplier foundSupplier = (Supplier)suppliersFound[0];
                                        negSupplier = new SupplierWrapper(foundSupplier);
                                        RaldeVikCache.getCache().RaldeVikWrapper.suppliers[negStock.stock.supplier] = negSupplier;
                                    }
                                }
                                if ((negSupplier.supplier.supplier_id == 1) || negSupplier.supplier.supplier_code.StartsWith("EXT"))
                                {
                                    negJob.stock_type = 2;
                                }
                            }
                            if ((negJob.fu != 1) && (negJob.stock_type == 1))
                            {
                                if (negJob.fu == 0)
                                {
                                    // The start row is the one just past the job's current
                                    // discount: 0 → row 1, 5 → row 2, 10 → row 3. Any other value
                                    // below 15 starts at row 0, and jobs already at 15 percent are
                                    // left alone.
                                    int negStartIndex = 0;
                                    if (negJob.balanced_to_percent < 15)
                                    {
                                        if (negJob.balanced_to_percent == 0)
                                        {
                                            negStartIndex = 1;
                                        }
                                        else if (negJob.balanced_to_percent == 5)
                                        {
                                            negStartIndex = 2;
                                        }
                                        else if (negJob.balanced_to_percent == 10)
                                        {
                                            negStartIndex = 3;
                                        }
                                        StockWrapper negPriceStock = (StockWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Stock[negJob.stock];
                                        stock_as_is negPreCached = null;
                                        if (this.orderWrapperPreCached != null)
                                        {
                                            negPreCached = (stock_as_is)this.orderWrapperPreCached.stock[negJob.id];
                                        }
                                        if (negPriceStock != null)
                                        {
                                            if (this.cb_street_type.Text == "Residential")
                                            {
                                                ArrayList negGridObjects;
                                                if (negPreCached == null)
                                                {
                                                    negGridObjects = this.priceCalculator.returnObjectsToGridForStock(negPriceStock.stock);
                                                }
                                                else
                                                {
                                                    negGridObjects = this.priceCalculator.returnObjectsToGridForStockOrderWindow(negPreCached);
                                                }
                                                ArrayList negDiscountRows = (ArrayList)negGridObjects[1];
                                                decimal negPriceChange = 0M;
                                                // Each step to row 1, 2 or 3 ends the walk, so a job
                                                // drops at most one discount row per sweep, and the
                                                // next sweep continues from its new percentage. E.g.
                                                // quantity 50 at 5%, actual_sold_at 5500, row 1 at
                                                // 110 and row 2 at 100: the drop is 500, remaining
                                                // −300 becomes 200, and the job moves to 10%.
                                                int negRowIndex = negStartIndex;
                                                while (negRowIndex < 4)
                                                {
                                                    if (remaining > 0.0)
                                                    {
                                                        break;
                                                    }
                                                    string[] negRow = (string[])negDiscountRows[negRowIndex];
                                                    double negNewPrice = Convert.ToDouble(negRow[1]) * negJob.quantity;
                                                    if (remaining < 0.0)
                                                    {
                                                        decimal previousStep = 0M;
                                                        if (negRowIndex > 1)
                                                        {
                                                            string[] previousRow = (string[])negDiscountRows[negRowIndex - 1];
                                                            double previousPrice = Convert.ToDouble(previousRow[1]) * negJob.quantity;
                                                            previousStep = ((decimal)negJob.actual_sold_at) - ((decimal)previousPrice);
                                                        }
                                                        // For rows 2 and 3 the change works out to the
                                                        // previous row's price minus the new price. For row
                                                        // 1 it is actual_sold_at minus the new price.
                                                        // Because negPriceChange accumulates, a walk
                                                        // starting at row 0 also carries row 0's drop from
                                                        // actual_sold_at into the row 1 step.
                                                        negPriceChange += (((decimal)negJob.actual_sold_at) - ((decimal)negNewPrice)) - previousStep;
                                                        negJob.balanced_to_new_job_price = negNewPrice;
                                                        negJob.actual_profit = Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((Convert.ToDouble(negRow[10]) * negJob.quantity).ToString()));
                                                        negJob.actual_comm = Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((Convert.ToDouble(negRow[8]) * negJob.quantity).ToString()));
                                                        negJob.actual_override = Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((Convert.ToDouble(negRow[9]) * negJob.quantity).ToString()));
                                                        if (negRowIndex == 1)
                                                        {
                                                            remaining += (double)negPriceChange;
                                                            negJob.balanced_to_percent = 5;
                                                            // Only saved jobs (id > 0) are written in this
                                                            // branch; unsaved jobs keep the new figures in
                                                            // memory.
                                                            if (negJob.id > 0)
                                                            {
                                                                RaldeVikCache.getCache().connect.save(negJob);
                                                            }
                                                            break;
                                                        }
                                                        if (negRowIndex == 2)
                                                        {
                                                            remaining += (double)negPriceChange;
                                                            negJob.balanced_to_percent = 10;
                                                            if (negJob.id > 0)
                                                            {
                                                                RaldeVikCache.getCache().connect.save(negJob);
                                                            }
                                                            break;
                                                        }
                                                        if (negRowIndex == 3)
                                                        {
                                                            remaining += (double)negPriceChange;
                                                            negJob.balanced_to_percent = 15;
                                                            if (negJob.id > 0)
                                                            {
                                                                RaldeVikCache.getCache().connect.save(negJob);
                                                            }
                                                            break;
                                                        }
                                                        if (negJob.id > 0)
                                                        {
                                                            RaldeVikCache.getCache().connect.save(negJob);
                                                        }
                                                    }
                                                    else if ((negRowIndex == 3) && (remaining < 0.0))
                                                    {
                                                        if (negRowIndex == 3)
                                                        {
                                                            negJob.balanced_to_new_job_price = negNewPrice;
                                                            negJob.actual_profit = Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((Convert.ToDouble(negRow[10]) * negJob.quantity).ToString()));
                                                            negJob.actual_comm = Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((Convert.ToDouble(negRow[8]) * negJob.quantity).ToString()));
                                                            negJob.actual_override = Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((Convert.ToDouble(negRow[9]) * negJob.quantity).ToString()));
                                                            remaining += (double)negPriceChange;
                                                            negJob.balanced_to_percent = 15;
                                                            if (negJob.id > 0)
                                                            {
                                                                RaldeVikCache.getCache().connect.save(negJob);
                                                            }
                                                        }
                                                    }
                                                    negRowIndex++;
                                                }
                                            }
                                            else
                                            {
                                                // Outside Residential, a job whose supplier is
                                                // neither supplier_id 1 nor an "EXT" code is set to
                                                // the first row of the grid's first element, at 0
                                                // percent. remaining is not changed here, so an
                                                // order whose paving all takes this path keeps
                                                // sweeping until the pass limit.
                                                StockWrapper commercialStock = (StockWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Stock[negJob.stock];
                                                if (commercialStock != null)
                                                {
                                                    SupplierWrapper commercialSupplier = (SupplierWrapper)RaldeVikCache.getCache().RaldeVikWrapper.suppliers[commercialStock.stock.supplier];
                                                    if ((commercialSupplier.supplier.supplier_id != 1) && !commercialSupplier.supplier.supplier_code.StartsWith("EXT"))
                                                    {
                                                        ArrayList commercialGrid;
                                                        if (negPreCached == null)
                                                        {
                                                            commercialGrid = this.priceCalculator.returnObjectsToGridForStock(negPriceStock.stock);
                                                        }
                                                        else
                                                        {
                                                            commercialGrid = this.priceCalculator.returnObjectsToGridForStockOrderWindow(negPreCached);
                                                        }
                                                        ArrayList commercialRows = (ArrayList)commercialGrid[0];
                                                        int commercialIndex = 0;
                                                        while (commercialIndex < 1)
                                                        {
                                                            string[] commercialRow = (string[])commercialRows[commercialIndex];
                                                            double commercialPrice = Convert.ToDouble(commercialRow[1]) * negJob.quantity;
                                                            negJob.balanced_to_new_job_price = commercialPrice;
                                                            negJob.actual_profit = Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((Convert.ToDouble(commercialRow[10]) * negJob.quantity).ToString()));
                                                            negJob.actual_comm = Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((Convert.ToDouble(commercialRow[8]) * negJob.quantity).ToString()));
                                                            negJob.actual_override = Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((Convert.ToDouble(commercialRow[9]) * negJob.quantity).ToString()));
                                                            negJob.balanced_to_percent = 0;
                                                            if (negJob.id > 0)
                                                            {
                                                                RaldeVikCache.getCache().connect.save(negJob);
                                                            }
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        passes += 3;
                    }
                }
                // Totals are rebuilt from the balanced actual_ amounts of non-follow-up jobs,
                // while funds, construction and labour still come from the quote. Paving and extra
                // commission are split by stock_type after the EXT reclassification.
                totalComm = 0.0;
                totalFunds = 0.0;
                totalOverride = 0.0;
                totalConstruction = 0.0;
                totalLabour = 0.0;
                totalProfit = 0.0;
                double pavingComm = 0.0;
                double extraComm = 0.0;
                foreach (Jobs totalJob in this.jobs)
                {
                    if (totalJob.fu == 0)
                    {
                        totalComm += totalJob.actual_comm;
                        totalFunds += totalJob.rands_funds;
                        totalOverride += totalJob.actual_override;
                        totalConstruction += totalJob.rands_construction;
                        totalLabour += totalJob.rands_labour;
                        totalProfit += totalJob.actual_profit;
                        if (totalJob.stock_type == 1)
                        {
                            pavingComm += totalJob.actual_comm;
                        }
                        else
                        {
                            extraComm += totalJob.actual_comm;
                        }
                        // tbo grows by each share of the job not yet paid out. That means petrol
                        // if unpaid, labour until the builder is invoiced, and override until
                        // paid. Commission counts until the rep is invoiced, but only for jobs
                        // with no petrol amount. Construction and funds count while unpaid.
                        if ((this.order.petrol_paid == 0) && (totalJob.petrol_amount > 0.0))
                        {
                            tbo += totalJob.petrol_amount;
                        }
                        if (this.order.builder_invoiced == 0)
                        {
                            tbo += totalJob.rands_labour;
                        }
                        if (this.order.override_paid == 0)
                        {
                            tbo += totalJob.actual_override;
                        }
                        if (this.order.sales_rep_invoiced == 0)
                        {
                            if (totalJob.petrol_amount == 0.0)
                            {
                                tbo += totalJob.actual_comm;
                            }
                        }
                        if (this.order.construction_paid == 0)
                        {
                            tbo += totalJob.rands_construction;
                        }
                        if (this.order.funds_paid == 0)
                        {
                            tbo += totalJob.rands_funds;
                        }
                    }
                }
                // A paid override whose paid amount differs from override_amount adds the
                // difference. E.g. 3000 due and 2500 paid adds 500, while a 3500 payment would
                // subtract 500; a paid amount of zero adds nothing.
                if (this.order.override_paid == 1)
                {
                    if (this.order.override_paid_amount != this.order.override_amount)
                    {
                        if (this.order.override_paid_amount != 0.0)
                        {
                            tbo += this.order.override_amount - this.order.override_paid_amount;
                        }
                    }
                }
                if (this.order.id > 0)
                {
                    foreach (Sales_Rep_Payments sales_Rep_Payments in RaldeVikCache.getCache().connect.retrieveAll(new Sales_Rep_Payments(), "WHERE deleted = '' AND sr_id = " + this.order.salesrepid.ToString() + " AND jobcard = " + this.order.id.ToString()))
                    {
                        if (((sales_Rep_Payments.advanced.Length > 0) && (sales_Rep_Payments.amount.Length == 0)) && (this.order.sales_rep_invoiced == 0))
                        {
                            tbo -= Convert.ToDouble(sales_Rep_Payments.advanced);
                        }
                    }
                    foreach (Builder_Payments builder_Payments in RaldeVikCache.getCache().connect.retrieveAll(new Builder_Payments(), "WHERE deleted = 'no' AND `order` = " + this.order.id.ToString()))
                    {
                        if (this.order.builder_invoiced == 0)
                        {
                            tbo -= builder_Payments.payment;
                        }
                    }
                }
                // This second remaining is computed from the balanced actual amounts.
                // cartageProfit is added to profit and cancelled by cartageAdjust again, and
                // stockProfit is zero.
                totalProfit += cartageProfit + stockProfit;
                remaining = ((((((((this.order.sale_price - totalComm) - totalFunds) - totalOverride) - totalConstruction) - totalLabour) - totalProfit) - orderedStockCost) - totalCartage) + cartageAdjust;
                // The leftover is split evenly only when no non-follow-up job ended at a discount
                // and the order is not Commercial; otherwise the approve-extra-percent rules below
                // apply.
                bool noDiscounts = true;
                foreach (Jobs discountCheckJob in this.jobs)
                {
                    if ((discountCheckJob.balanced_to_percent > 0) && (discountCheckJob.fu == 0))
                    {
                        noDiscounts = false;
                        break;
                    }
                }
                if (this.order.street_type == "Commercial")
                {
                    noDiscounts = false;
                }
                if (noDiscounts)
                {
                    // Half of remaining, floored, goes to commission and the same to profit, and
                    // into tbo while the rep is not invoiced. Math.Floor rounds down, so 1001
                    // gives 500 each with 1 left unassigned, and −1001 gives −501 each.
                    double overQuoteDeduction = 0.0;
                    totalComm += Math.Floor((remaining - overQuoteDeduction) / 2.0);
                    totalProfit += Math.Floor((remaining - overQuoteDeduction) / 2.0);
                    if (this.order.sales_rep_invoiced == 0)
                    {
                        tbo += Math.Floor((remaining - overQuoteDeduction) / 2.0);
                    }
                    this.lblOverQuote.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(Math.Floor((remaining - overQuoteDeduction) / 2.0).ToString());
                    this.lblExtraPercent.Text = "0";
                }
                else
                {
                    this.lblOverQuote.Text = "0.00";
                    // A negative remaining checks the approval box and locks it, so the deficit is
                    // shared out through the approved path below.
                    if (remaining < 0.0)
                    {
                        this.cbApproveExtraPercent.Checked = true;
                        this.cbApproveExtraPercent.Enabled = false;
                        if (showBox && !this.autobalance)
                        {
                            MessageBox.Show("There is a negative value\nAll stock has been balanced to 15% discount\nDeductions will come out of\nProfit\nOverride\nCommission", "WARNING");
                        }
                    }
                    if (this.cbApproveExtraPercent.Checked)
                    {
                        // Approved and positive: on Residential orders, overide_percent of
                        // remaining becomes extra override and the rest is halved into commission
                        // and profit; other types get no extra override. E.g. remaining 1000 at 10
                        // percent gives override 100, with commission and profit 450 each. The
                        // commission half goes into tbo while the rep is not invoiced, and the
                        // override share while the override is unpaid.
                        if (remaining > 0.0)
                        {
                            double extraOverride = (this.order.street_type == "Residential") ? ((remaining / 100.0) * this.order.overide_percent) : 0.0;
                            totalComm += Math.Floor((remaining - extraOverride) / 2.0);
                            totalProfit += Math.Floor((remaining - extraOverride) / 2.0);
                            if (this.order.sales_rep_invoiced == 0)
                            {
                                tbo += Math.Floor((remaining - extraOverride) / 2.0);
                            }
                            if (this.order.override_paid == 0)
                            {
                                tbo += extraOverride;
                            }
                            this.lblExtraPercent.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(Math.Floor((remaining - extraOverride) / 2.0).ToString());
                            totalOverride += extraOverride;
                        }
                        else
                        {
                            // Approved and zero or negative: the override share applies on any
                            // street type. E.g. remaining −1000 at 10 percent gives override −100
                            // and commission and profit −450 each, shrinking all three.
                            double negativeOverride = (remaining / 100.0) * this.order.overide_percent;
                            totalComm += Math.Floor((remaining - negativeOverride) / 2.0);
                            totalProfit += Math.Floor((remaining - negativeOverride) / 2.0);
                            if (this.order.sales_rep_invoiced == 0)
                            {
                                tbo += Math.Floor((remaining - negativeOverride) / 2.0);
                            }
                            if (this.order.override_paid == 0)
                            {
                                tbo += negativeOverride;
                            }
                            this.lblExtraPercent.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(Math.Floor((remaining - negativeOverride) / 2.0).ToString());
                            totalOverride += negativeOverride;
                        }
                    }
                    else
                    {
                        // Not approved: the whole floored remaining goes to profit and nothing to
                        // commission. lblExtraPercent shows floor((remaining − override share) /
                        // 2) without adding it anywhere.
                        double unapprovedOverride = (remaining / 100.0) * this.order.overide_percent;
                        totalProfit += Math.Floor(remaining);
                        this.lblExtraPercent.Text = Math.Floor((remaining - unapprovedOverride) / 2.0).ToString();
                    }
                }
                double fuAmount = 0.0;
                // Checking the manual box marks the order manual_fu, and the test below then
                // reduces to whether the box is checked. Unchecked sums follow-up labour plus
                // fuExtra; checked uses the stored fu_amount.
                if (this.cbManualFU.Checked)
                {
                    this.order.manual_fu = 1;
                }
                if ((this.order.manual_fu == 0) || ((this.order.manual_fu == 1) && !this.cbManualFU.Checked))
                {
                    foreach (Jobs fuLabourJob in this.jobs)
                    {
                        if (fuLabourJob.fu == 1)
                        {
                            fuAmount += fuLabourJob.rands_labour;
                        }
                    }
                    fuAmount += fuExtra;
                }
                else
                {
                    fuAmount = this.order.fu_amount;
                }
                // While funds are unpaid, balanced_remaining on the order is added to tbo.
                if (this.order.funds_paid == 0)
                {
                    tbo += this.order.balanced_remaining;
                }
                // Follow-up costs come off commission, and tbo is then added to profit. Cartage
                // quoted minus cartage ordered is added too. Where cartage profit was recognised
                // or the order is unsaved, orderedCartage equals totalCartage, so this adds zero;
                // otherwise it is zero or negative, e.g. quoted 2000 and ordered 2300 give −300.
                totalComm -= fuAmount;
                totalProfit += tbo;
                totalProfit += totalCartage - orderedCartage;
                this.lblFu.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(fuAmount.ToString());
                this.lblPavingComm.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(pavingComm.ToString());
                this.lblExtraComm.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(extraComm.ToString());
                this.lblTotalProfit.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(totalProfit.ToString());
                this.lblTotalComm.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(totalComm.ToString());
                this.lblTotalOverride.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(totalOverride.ToString());
                this.LblTotalConstruction.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(totalConstruction.ToString());
                this.lblTbo.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(tbo.ToString());
                // lblActProf shows totalProfit minus tbo, undoing the tbo added to profit above.
                this.lblActProf.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((totalProfit - tbo).ToString());
                this.lblActualMetres.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(pavingMetres.ToString());
                // Salvage metres divide total profit by the cached residential_percent_zero. E.g.
                // 30000 / 150 = 200 metres against 180 paving metres gives a difference of 20; a
                // zero setting gives infinity or NaN.
                double salvageMetres = totalProfit / RaldeVikCache.getCache().RaldeVikWrapper.profit.residential_percent_zero;
                double metresDifference = salvageMetres - pavingMetres;
                this.lblSalvageMetres.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(salvageMetres.ToString());
                this.lblDifference.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(metresDifference.ToString());
                // Discount given is the percentage by which the contract price sits below the
                // total including VAT, e.g. 10000 and 9000 give 10. A parse failure leaves 0, and
                // a zero total gives infinity or NaN rather than throwing.
                double discountGiven = 0.0;
                try
                {
                    double totalIncl = Convert.ToDouble(this.tb_ovTotalIncl.Text);
                    discountGiven = totalIncl - Convert.ToDouble(this.lblContractPrice.Text);
                    discountGiven *= 100.0;
                    discountGiven /= totalIncl;
                }
                catch
                {
                }
                this.lblDiscountGiven.Text = Math.Round(discountGiven, 2).ToString();
                // funds and construction are stored on the window before save() is called. The
                // Done message follows only for interactive calls with showBox.
                this.funds = totalFunds;
                this.construction = totalConstruction;
                this.save();
                if (!this.autobalance && showBox)
                {
                    MessageBox.Show("Done");
                }
                this.btn_save.Enabled = true;
                // The balanced-to figure is read from the order's cached wrapper after save(), not
                // from this.jobs, and adds up balanced_to_new_job_price of paving jobs; with no
                // wrapper it shows 0.
                OrderWrapper savedOrderWrapper = (OrderWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Orders[this.order.id];
                double balancedTo = 0.0;
                if (savedOrderWrapper != null)
                {
                    foreach (JobsWrapper balancedJob in savedOrderWrapper.Jobs.Values)
                    {
                        if (balancedJob.job.stock_type == 1)
                        {
                            balancedTo += balancedJob.job.balanced_to_new_job_price;
                        }
                    }
                }
                this.tbBalancedTo.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(balancedTo.ToString());
                // A zero or negative profit or commission total shows the error dialog to an
                // interactive user and sets negativevalue. It also appends a timestamped line with
                // the employee's name to the comments box.
                if ((totalProfit <= 0.0) || (totalComm <= 0.0))
                {
                    if (!this.autobalance)
                    {
                        new Error().ShowDialog();
                    }
                    this.negativevalue = true;
                    RichTextBox box = this.tb_comments;
                    box.Text = box.Text + DateTime.Now.ToString("yyyy-MM-dd HH:mm") + " - (" + RaldeVikCache.getCache().employee.employee_name + " ) :  ERROR ON MINUS OR 0 VALUE DISPLAYED \n";
                }
                // The job-completed box appears when nothing is due, sign-off is received and a
                // completion date is entered.
                if (((this.order.payment_due <= 0.0) && this.cbSignOffRecieved.Checked) && (this.tbCompletionDate.Text != ""))
                {
                    this.cbJobCompleted.Visible = true;
                }
                this.workOutRepMetres();
                // For an invoiced builder, builder payments plus sand bought for this order are
                // compared with all labour, including follow-up and VO labour. E.g. labour 8000 +
                // 500 + 1000 = 9500 against payments 9000 + sand 800 = 9800. Here the builder is
                // marked not invoiced and the order saved at once, so the next balance adds labour
                // to tbo again. Under autobalance, negativevalue is set instead of showing a
                // message.
                if (this.order.builder_invoiced == 1)
                {
                    double builderPaid = 0.0;
                    foreach (Builder_Payments builder_Paym in RaldeVikCache.getCache().connect.retrieveAll(new Builder_Payments(), "WHERE deleted = 'no' AND `order` = " + this.order.id.ToString()))
                    {
                        builderPaid += builder_Paym.payment;
                    }
                    double sandCost = 0.0;
                    foreach (Sand sand in RaldeVikCache.getCache().connect.retrieveAll(new Sand(), "WHERE deleted = 'no' AND jobcard = " + this.order.id.ToString()))
                    {
                        sandCost += sand.price;
                    }
                    double voLabour = 0.0;
                    foreach (Vo_Job vo in this.Vo_JobList)
                    {
                        voLabour += vo.rands_labour;
                    }
                    if (((totalLabour + fuLabour) + voLabour) < (builderPaid + sandCost))
                    {
                        if (!this.autobalance)
                        {
                            MessageBox.Show("Builder overpaid for sand ordered after payment,\nSetting builder invoiced to NO");
                        }
                        else
                        {
                            this.negativevalue = true;
                        }
                        this.cbBuilderInvoiced.Checked = false;
                        this.order.builder_invoiced = 0;
                        RaldeVikCache.getCache().connect.save(this.order);
                    }
                }
                // Outstanding is contract price plus VO price minus total paid, less any credit;
                // all three amounts come from labels.
                double outstanding = (Convert.ToDouble(this.lblContractPrice.Text) + Convert.ToDouble(this.lblVOPrc.Text)) - Convert.ToDouble(this.lblTotalPaid.Text);
                outstanding -= this.order.credit_amount;
                this.lblTotalOPutstanding.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(outstanding.ToString());
                this.listView4.Items.Clear();
                // All payments on the jobcard are listed with amount and date, and any credit
                // appears as an extra tomato-coloured row.
                ArrayList paymentList = RaldeVikCache.getCache().connect.retrieveAll(new Payments(), "WHERE jobcard = " + this.order.id.ToString());
                double totalPayments = 0.0;
                foreach (Payments payments in paymentList)
                {
                    ListViewItem item = new ListViewItem("R " + RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(payments.amount.ToString()));
                    item.SubItems.Add(Convert.ToDateTime(payments.date).ToString("dd MMM yy"));
                    this.listView4.Items.Add(item);
                    totalPayments += payments.amount;
                }
                if (this.order.credit_amount > 0.0)
                {
                    ListViewItem creditItem = new ListViewItem("CR R" + this.order.credit_amount.ToString());
                    creditItem.BackColor = Color.Tomato;
                    this.listView4.Items.Add(creditItem);
                }
                // The deposit panel turns green once payments reach half the contract price less
                // credit, e.g. contract 20000 and credit 1000 need 9000. The panel colour is not
                // changed otherwise here.
                if (totalPayments >= ((this.order.contract_price / 2.0) - this.order.credit_amount))
                {
                    this.pnlDeposit.BackColor = Color.LimeGreen;
                }
                this.richTextBox1.Text = this.order.credit_note_comment;
            }
        }
    }
}
