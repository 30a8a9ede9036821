/*
 * Splits an order's sale price across commission, override, profit, construction, labour, stock,
 * cartage and funds. Where money is left over or short, it moves own-stock jobs between the
 * discount rows of a price grid. dothebalanceOld drives the pass in order: it persists pending job
 * removals and new jobs, totals costs from the jobs and the order's active Order_Stock rows, and
 * steps job discounts to absorb a surplus or shortfall. It then rebuilds the totals from the
 * adjusted jobs, writes them to form labels, saves, and calls workOutRepMetres, which reads two of
 * those labels back as numbers. BalanceStock rewrites jobs' quoted price, commission, override and
 * discount from the same kind of grid, using the gap between two label values. All of them share
 * the form's jobs list, its order, and the RaldeVikCache singleton's wrapper maps and database
 * connection.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Xml.Serialization;

using RaldeVik.Classes;
using RaldeVik.Cache;
using RaldeVik.Qservice;
using RaldeVik.Invoices;
using RaldeVik.Paving;
using RaldeVik.POP;
using RaldeVik.Deliveries;
using RaldeVik.Reports;
using RaldeVik.Tooltips;

using RaldeVik.Maps;
using RaldeVik.Confirmations;
using System.Drawing.Printing;
using System.Web.Services.Protocols;
using System.Collections;
using System.IO.Compression;
using System.Net.Mail;

namespace RaldeVik.Orders
{
	public partial class OrderWindow : System.Windows.Forms.Form
	{
        #region ExtraFunctions
        /// <summary>
        /// Recomputes the order's split from the quoted job figures on every call rather than
        /// adjusting the last result. showBox only gates the "Attempting to balance",
        /// negative-value and "Done" message boxes. The Order_Stock setup messages and the Error
        /// dialog appear whether or not it is set.
        /// </summary>
        public void dothebalanceOld(bool showBox)
        {
            // The timer is stopped on entry and is not restarted anywhere in this method.
            timer1.Stop();
            bool approved = cbApproveExtraPercent.Checked;
            // Re-enabled on every pass because the negative-remainder path further down may check
            // and lock it.
            cbApproveExtraPercent.Enabled = true;
            btnbalance.BackColor = Color.Transparent;
            // Totals actual_sold_at for fu jobs (fu == 1). This value is used only in the
            // comparison that decides whether to show the "Attempting to balance" notice.
            double fuRandsPaid = 0;
            foreach (Jobs jb in this.jobs)
            {
                if (jb.fu == 1)
                {
                    fuRandsPaid += jb.actual_sold_at;
                }
            }

            if (Convert.ToDouble(lblContractPrice.Text) < Convert.ToDouble(tb_ovTotalIncl.Text) - fuRandsPaid)
            {
                if (showBox) MessageBox.Show("Attempting to balance");
            }

            // seting job remove flags before calculating the cost
            if (order.id > 0)
            {
                // Pending removals are soft-deleted: the job's deleted field becomes a timestamp
                // instead of "no", and so does each of its still-active Order_Stock rows. The job
                // is then dropped from the cache's job map and from the order wrapper's job map.
                // This runs before any totals are taken, so the Order_Stock query below, which
                // filters on deleted = 'no', no longer sees those rows.
                foreach (Jobs job in this.jobsToRemove)
                {
                    job.deleted = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    Cache.RaldeVikCache.getCache().connect.save(job);
                    // removing stock associated with this job
                    ArrayList stocks = Cache.RaldeVikCache.getCache().connect.retrieveAll(new Order_Stock(), "WHERE job_id = " + job.id.ToString() + " AND deleted = 'no'");
                    foreach (Order_Stock os in stocks)
                    {
                        os.deleted = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        Cache.RaldeVikCache.getCache().connect.save(os);
                    }
                    RaldeVikCache.getCache().RaldeVikWrapper.Jobs.Remove(job.id);
                    OrderWrapper orderWrapper = (OrderWrapper)Cache.RaldeVikCache.getCache().RaldeVikWrapper.Orders[order.id];
                    // The order wrapper may not be in the cache; if it is absent, only the
                    // cache-wide job map loses the job.
                    if (orderWrapper != null) orderWrapper.Jobs.Remove(job.id);
                }
            }

            // preparing to calculate the balance
            btnInvoiceBuilder.Enabled = true;
            // These labels are inputs elsewhere: BalanceStock parses lblPavingTotal as the paving
            // total it compares against lblDSalePrice.
            lblPavingTotal.Text = tb_ovM2SoldAt.Text;
            lblExtraTotal.Text = tb_ovExtraR.Text;
            btnInvoiceSalesRep.Enabled = true;
            btnPayOverride.Enabled = true;

            // Running totals for the pass. fu gathers amounts for jobs without stock and for
            // rubble still owed. constructionCost is what the jobs' own stock figures imply.
            // stockPrice and customerConstructionPayment come from Order_Stock rows, and m2 covers
            // stock_type 1 jobs only.
            double fu = 0, commission = 0, funds = 0, overrides = 0, construction = 0, labour = 0, profit = 0, stockPrice = 0, stockSupPrice = 0, constructionCost = 0, customerConstructionPayment = 0, cartageAmount = 0, salesmenCommission = 0, m2 = 0;
            int quantity = 0;
            ArrayList noStock = new ArrayList();

            // Only a saved order gets an OrderStock; the instance is not kept, so its effect is
            // whatever its constructor does with the form, jobs and order. It runs before the
            // Order_Stock rows are read below.
            if (order.id > 0) new OrderStock(this, jobs, order);

            foreach (Jobs job in this.jobs)
            {
                if (job.id > 0)
                {
                    StockWrapper sw = (StockWrapper)Cache.RaldeVikCache.getCache().RaldeVikWrapper.Stock[job.stock];

                    if (sw != null)
                    {
                        ArrayList asIs = Cache.RaldeVikCache.getCache().connect.retrieveAll(new stock_as_is(), "WHERE job_id = " + job.id.ToString());
                        // For a saved job whose stock is in the cache, a stock_as_is row built by
                        // returnstockasis is written only when none exists yet for that job id. An
                        // existing row is left as it is.
                        if (asIs.Count == 0)
                        {
                            stock_as_is sa = Cache.RaldeVikCache.getCache().RaldeVikWrapper.returnstockasis(sw.stock);
                            sa.job_id = job.id;
                            Cache.RaldeVikCache.getCache().connect.save(sa);
                        }
                    }
                }

                // Only non-fu jobs feed the cost totals. fu jobs are set aside in noStock and are
                // costed later through their Order_Stock rows.
                if (job.fu == 0)
                {
                    bool isNewJob = job.id == 0;
                    // A job added to an already saved order is inserted now so that it has an id,
                    // and that id is copied back onto the in-memory job for the id-based lookups
                    // that follow. On an unsaved order, new jobs keep id 0.
                    if (order.id > 0 && job.id == 0)
                        // it's a new job and we have to save it to database
                    {
                        Jobs nj = (Jobs)Cache.RaldeVikCache.getCache().connect.save(job);
                        nj.order = order.id;
                        nj.deleted = "no";
                        job.id = nj.id;
                    }

                    cartageAmount += job.rands_cartage;
                    commission += job.rands_commission;
                    funds += job.rands_funds;
                    overrides += job.rands_override;
                    construction += job.rands_construction;
                    labour += job.rands_labour;
                    profit += job.rands_profit;

                    // Own-stock jobs (stock_type 1) add their quantity to m2. Their
                    // balanced_to_percent is set to the whole-number part of discount, so a
                    // discount of 7.5 becomes 7.
                    if (job.stock_type == 1)
                    {
                        m2 += job.quantity;
                        stockSupPrice += job.stock_to_order_price;
                        quantity += 1;
                        job.balanced_to_percent = (int)job.discount;
                    }

                    // Checking if job has stock


                    if (isNewJob)
                    {
                        // New jobs take rands_brick from the live stock record; profit-only stock
                        // adds nothing. Cost is rands_brick × (quantity + wastage_quantity), e.g.
                        // 12.50 × (100 + 5) = 1312.50.
                        StockWrapper sw = (StockWrapper)Cache.RaldeVikCache.getCache().RaldeVikWrapper.Stock[job.stock];
                        if (sw != null)
                        {
                            if (sw.stock.profit_only == 0) constructionCost += sw.stock.rands_brick * (job.quantity + job.wastage_quantity);
                        }
                    }
                    else
                    {
                        // Existing jobs take rands_brick and profit_only from the stock_as_is held
                        // in orderWrapperPreCached under the job id, not from the live stock
                        // record. The cost formula is the same.
                        stock_as_is sa = (stock_as_is)orderWrapperPreCached.stock[job.id];
                        if (sa != null)
                        {
                            if (sa.profit_only == 0) constructionCost += sa.rands_brick * (job.quantity + job.wastage_quantity);
                        }
                    }

                }
                else
                {
                    // Kept so that Order_Stock rows belonging to fu jobs can be told apart from
                    // rows that belong to own-stock jobs.
                    noStock.Add(job);//jobs with no stock - fu jobs
                }
            }
            //getting all stock for this order

            ArrayList orderStockAll = Cache.RaldeVikCache.getCache().connect.retrieveAll(new Order_Stock(), "WHERE deleted = 'no' AND order_id = " + order.id.ToString());
            // With no active rows, stockPrice, customerConstructionPayment and the row-based fu
            // all stay 0. On an unsaved order the query matches order_id 0, and the second message
            // warns that the figures run high.
            if (orderStockAll.Count == 0)
            {
                if (order.id > 0) MessageBox.Show("Please setup Stock to Order to balance correct");
                else MessageBox.Show("Order Stock will be setup when you balance the saved order\n******Figures will show higher because Order has not been saved******");
            }
            else
            {
                // Rows flagged remove_from_stock_to_order are skipped entirely. Any other row
                // whose job_id matches an fu job has its whole cost charged to fu. Every remaining
                // row counts toward stock and cartage costs.
                foreach (Order_Stock os in orderStockAll)
                {
                    // checking if it's a remaining stock in stock to order
                    if (os.remove_from_stock_to_order == 0)
                    {
                        // reviewing the jobs that will be balanced, 2) the one that is not being balanced, but added to total funds for balancing
                        bool notJob = true;

                        foreach (Jobs j in noStock)
                        {
                            // A linear scan; one match with any fu job is enough to treat the row
                            // as fu.
                            if (j.id == os.job_id) notJob = false;
                        }
                        if (notJob)
                        {
                            // This is a stock that is found in a job that will need balancing !!!
                            StockWrapper sw = (StockWrapper)Cache.RaldeVikCache.getCache().RaldeVikWrapper.Stock[os.stock_id];
                            int rubble = 0;
                            if (sw != null)
                            {
                                // A row counts as rubble if either the row's is_rubble or the
                                // cached stock's rubble flag is 1.
                                if (sw.stock.rubble == 1) rubble = 1;
                            }

                            // Ordinary stock counts at the row's full price and full cartage.
                            if (os.is_rubble == 0 && rubble == 0)
                            {
                                //displaying total cost of stock and vat for balancing
                                stockPrice += os.price;
                                customerConstructionPayment += os.cartage;
                            }
                            else
                            {
                                //rubble so we need to take into concideration remaining sand
                                double rubOrder = os.rubble_order;
                                // rubble_order larger than the row quantity: the full price
                                // counts, cartage is scaled by quantity/rubble_order, and one
                                // unit's price plus cartage, with VAT, goes to fu. Example: price
                                // 1000, cartage 200, quantity 10, rubble_order 12 gives cartage
                                // counted 200 / 12 × 10 ≈ 166.67 and fu += 120 plus VAT. A
                                // quantity of 0 gives an infinite per-unit amount in this double
                                // arithmetic rather than an exception.
                                if (rubOrder - os.quantity > 0) // still should be charged for this rubble
                                {
                                    stockPrice += os.price;
                                    customerConstructionPayment += os.cartage / rubOrder * os.quantity;


                                    fu += ((os.cartage + os.price) / os.quantity);

                                    //VAT FOR BALANCING
                                    double vat = (os.cartage + os.price) / os.quantity / 100 * RaldeVikCache.getCache().RaldeVikWrapper.returnVAT(order);
                                    // VAT is the per-unit amount times the rate from
                                    // returnVAT(order), divided by 100. It is rounded to cents
                                    // through decimal, with halves going away from zero. At a rate
                                    // of 15, 120 gives 18.00, so fu grows by 138.
                                    vat = (double)Math.Round((decimal)vat, 2, MidpointRounding.AwayFromZero);
                                    fu += vat;

                                }
                                else
                                {
                                    // Otherwise price and cartage are cut to the rubble_order
                                    // share: price − price / quantity × (quantity − rubble_order).
                                    // Example: price 1000, quantity 10, rubble_order 6 gives 1000
                                    // − 100 × 4 = 600. If rubble_order equals quantity, the full
                                    // amount is kept.
                                    stockPrice += os.price - os.price / os.quantity * (os.quantity - rubOrder);
                                    customerConstructionPayment += os.cartage - os.cartage / os.quantity * (os.quantity - rubOrder);
                                }

                            }
                        }
                        else
                        {
                            //This is a job with NO Stock and is added to total funds
                            fu += os.cartage + os.price;

                            // An fu job's row adds price plus cartage plus VAT on that sum, with
                            // the same rounding. Example: 1000 + 200 = 1200, VAT at 15 is 180.00,
                            // so fu grows by 1380.
                            double vat = (os.price + os.cartage) / 100 * RaldeVikCache.getCache().RaldeVikWrapper.returnVAT(order);
                            vat = (double)Math.Round((decimal)vat, 2, MidpointRounding.AwayFromZero);
                            fu += vat;
                        }


                    }
                }
            }




            // Cartage profit is what the jobs charged for cartage minus what the rows cost. Stock
            // profit is the jobs' constructionCost minus the rows' stockPrice. Either can be
            // negative at this point.
            double cartageProfit = cartageAmount - customerConstructionPayment;
            double stockProfit = constructionCost - stockPrice;
            // An unsaved order is costed from the jobs alone. Both profits are zero, the costs
            // equal the job-derived amounts, and the sale price is read from lblDSalePrice.
            if (order.id == 0)
            {
                stockProfit = 0;
                stockPrice = constructionCost;
                order.sale_price = Convert.ToDouble(lblDSalePrice.Text);
                cartageProfit = 0;
                customerConstructionPayment = cartageAmount;
            }




            // When cartage profit is positive, the cost is raised to cartageAmount and the profit
            // is added to both profit and extraProfit, and stored on order.cartage_profit. The
            // balance formula subtracts profit and adds extraProfit, so the two cancel and the net
            // deduction is the larger of the two cartage figures. Example: charged 900, rows 700
            // gives a profit of 200 and a deduction of 900.
            double extraProfit = 0;
            if (cartageProfit > 0)
            {
                customerConstructionPayment = cartageAmount;
                order.cartage_profit = cartageProfit;
                extraProfit = cartageProfit;
                profit += cartageProfit;
            }
            else cartageProfit = 0;

            // Same for stock: the net deduction becomes the larger of constructionCost and
            // stockPrice. Example: 5000 against 4200 gives stockProfit 800 and stockPrice 5000.
            if (stockProfit > 0)
            {
                stockPrice = constructionCost;
                extraProfit += stockProfit;
                profit += stockProfit;
            }
            else stockProfit = 0;

            if (stockPrice == 0 && order.id == 0) order.sale_price = Convert.ToDouble(lblDSalePrice.Text);




            double balance = 0;
            // balance is the sale price left after every cost line, computed from the quoted
            // rands_ figures. A positive value is spent moving jobs to rows with less discount and
            // a higher price. A negative value is covered by moving jobs to rows with more
            // discount. The variable is a working figure and is recomputed later from the adjusted
            // jobs.
            balance = order.sale_price - commission - funds - overrides - construction - labour - profit - stockPrice - customerConstructionPayment + extraProfit;

            if (balance > 0)
            {

                // The loop stops at the first own-stock, non-fu job that still has a discount, so
                // the list holds 0 or 1 entries. With none, every job's actual commission,
                // override and profit are reset to their rands_ values; the per-job loop below
                // repeats that reset anyway.
                ArrayList chekcIfAllDiscounted = new ArrayList();
                foreach (Jobs j in this.jobs)
                {
                    if (j.stock_type == 1)
                    {
                        if (j.discount > 0 && j.fu == 0)
                        {
                            chekcIfAllDiscounted.Add(j);

                            break;
                        }
                    }
                }

                //if this collection is null, then all stock has been already balanced
                // reset all commission profit override

                if (chekcIfAllDiscounted.Count == 0)
                {
                    foreach (Jobs j in this.jobs)
                    {
                        j.actual_comm = j.rands_commission;
                        j.actual_override = j.rands_override;
                        j.actual_profit = j.rands_profit;
                    }
                }



                // Each job restarts from its quoted figures: actual_ values from rands_ values,
                // balanced_to_percent from discount, and balanced_to_new_job_price from
                // total_price. Because of this, earlier passes do not accumulate into this one.
                foreach (Jobs j in this.jobs)
                {
                    bool didChange = false;
                    j.actual_comm = j.rands_commission;
                    Console.WriteLine(j.actual_comm.ToString() + "|" + j.rands_commission.ToString());
                    j.actual_override = j.rands_override;
                    j.actual_profit = j.rands_profit;
                    j.balanced_to_percent = (int)j.discount;
                    j.balanced_to_new_job_price = j.total_price;

                    // A job whose stock's supplier has supplier_id 1 or a code starting "EXT"
                    // becomes stock_type 2 on the job object. That keeps it out of the discount
                    // steps below, and in the recount it lands in salesmenMpc instead of the
                    // own-stock totals.
                    StockWrapper sw = (StockWrapper)Cache.RaldeVikCache.getCache().RaldeVikWrapper.Stock[j.stock];
                    if (sw != null)
                    {
                        SupplierWrapper supp = (SupplierWrapper)Cache.RaldeVikCache.getCache().RaldeVikWrapper.suppliers[sw.stock.supplier];
                        if (supp.supplier.supplier_id == 1 || supp.supplier.supplier_code.StartsWith("EXT"))
                        {
                            j.stock_type = 2;//external
                        }
                    }

                    if (j.stock_type == 1)
                    {
                        if (j.fu == 0)
                        {
                            // start is the grid row one step below the job's discount: 5 maps to
                            // row 0, 10 to row 1 and 15 to row 2; any other value stays at 0. As
                            // the k branches show, rows are indexed by discount step: 0 is 0%, 1
                            // is 5%, 2 is 10% and, in the shortfall branch, 3 is 15%.
                            int start = 0;
                            if (j.balanced_to_percent > 0)
                            {
                                if (j.balanced_to_percent == 5) start = 0;
                                else if (j.balanced_to_percent == 10) start = 1;
                                else if (j.balanced_to_percent == 15) start = 2;

                                StockWrapper swx = (StockWrapper)Cache.RaldeVikCache.getCache().RaldeVikWrapper.Stock[j.stock];

                                // Pricing uses the job's stock_as_is from orderWrapperPreCached
                                // when one exists, and the live stock record otherwise.
                                // priceCalculatorOld turns either into grid data whose second
                                // element holds the rows read here.
                                stock_as_is saXX = null;
                                if (orderWrapperPreCached != null) saXX = (stock_as_is)orderWrapperPreCached.stock[j.id];

                                if (swx != null)
                                {
                                    // Only jobs whose combo box street type is exactly
                                    // "Residential" are stepped; the others keep the figures they
                                    // were reset to.
                                    if (cb_street_type.Text == "Residential")
                                    {
                                        ArrayList cc6 = new ArrayList();
                                        if (saXX == null)
                                            cc6 = priceCalculatorOld.returnObjectsToGridForStock(swx.stock);
                                        else
                                            cc6 = priceCalculatorOld.returnObjectsToGridForStockOrderWindow(saXX);
                                        ArrayList rows = (ArrayList)cc6[1];
                                        decimal discount6 = 0;
                                        // Walks from start down toward row 0, that is toward less
                                        // discount and a higher price. A row is accepted when
                                        // column 1 × quantity fits within the job's current price
                                        // plus the remaining balance. Columns 10, 8 and 9 ×
                                        // quantity then become actual profit, commission and
                                        // override, each formatted by returnPriceInRands and
                                        // parsed back.
                                        for (int k = start; k > -1; k--)
                                        {
                                            string[] sr = (string[])rows[k];
                                            double priceCC = Convert.ToDouble(sr[1]) * j.quantity;
                                            if (priceCC <= (j.balanced_to_new_job_price + balance))
                                            {

                                                // A row whose label text equals the job's original
                                                // discount ends the walk before anything on the job
                                                // changes.
                                                if ((int)j.discount == 5 && sr[0] == "5%")
                                                {
                                                    break;
                                                }
                                                if ((int)j.discount == 10 && sr[0] == "10%")
                                                {
                                                    break;
                                                }
                                                if ((int)j.discount == 15 && sr[0] == "15%")
                                                {
                                                    break;
                                                }
                                                // discount6 is this step's price increase, and it is
                                                // taken off balance. Example: price 10000, balance
                                                // 800, next row 10500 fits (≤ 10800) and leaves
                                                // balance 300. A 0% row at 11000 would then not fit,
                                                // since 11000 > 10500 + 300.
                                                discount6 = (decimal)priceCC - (decimal)j.balanced_to_new_job_price;
                                                j.balanced_to_new_job_price = priceCC;
                                                j.actual_profit = Convert.ToDouble(Cache.RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((Convert.ToDouble(sr[10]) * j.quantity).ToString()));
                                                j.actual_comm = Convert.ToDouble(Cache.RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((Convert.ToDouble(sr[8]) * j.quantity).ToString()));
                                                j.actual_override = Convert.ToDouble(Cache.RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((Convert.ToDouble(sr[9]) * j.quantity).ToString()));


                                                // Row 0 sets 0% and leaves the loop at once. Rows 1
                                                // and 2 record 5% and 10%, fall through to the save
                                                // below and continue the walk.
                                                if (k == 0)
                                                {
                                                    didChange = true;
                                                    balance -= (double)discount6;
                                                    j.balanced_to_percent = 0;
                                                    break;
                                                }

                                                if (k == 1)
                                                {
                                                    didChange = true;
                                                    balance -= (double)discount6;
                                                    j.balanced_to_percent = 5;
                                                }
                                                if (k == 2)
                                                {
                                                    didChange = true;
                                                    balance -= (double)discount6;
                                                    j.balanced_to_percent = 10;
                                                    start = k;
                                                }

                                                // Saved after each accepted row 1 or 2 step with
                                                // deleted set to "no". Unlike the shortfall branch,
                                                // there is no id check first.
                                                j.deleted = "no";
                                                Cache.RaldeVikCache.getCache().connect.save(j);


                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (balance < 0)
            {
                // The shortfall mirrors the surplus case, but moves jobs toward more discount and
                // a lower price. The check list again stops at its first entry, here an own-stock,
                // non-fu job still below 15%.
                bool hasChange = false;

                ArrayList checkIfAll = new ArrayList();
                foreach (Jobs j in this.jobs)
                {
                    if (j.stock_type == 1 && j.fu == 0)
                    {
                        if (j.discount < 15 && j.fu == 0)
                        {
                            checkIfAll.Add(j);

                            break;
                        }

                    }
                }

                //if this collection is null, then all stock has been already balanced
                // reset all commission profit override
                if (checkIfAll.Count == 0)
                {
                    foreach (Jobs j in this.jobs)
                    {
                        j.actual_comm = j.rands_commission;
                        j.actual_override = j.rands_override;
                        j.actual_profit = j.rands_profit;
                    }
                }

                // Same per-job reset and external-supplier switch as in the surplus branch, for
                // the same reasons.
                foreach (Jobs j in this.jobs)
                {
                    j.actual_comm = j.rands_commission;
                    j.actual_override = j.rands_override;
                    j.actual_profit = j.rands_profit;
                    j.balanced_to_percent = (int)j.discount;
                    j.balanced_to_new_job_price = j.total_price;

                    StockWrapper sw = (StockWrapper)Cache.RaldeVikCache.getCache().RaldeVikWrapper.Stock[j.stock];
                    if (sw != null)
                    {
                        SupplierWrapper supp = (SupplierWrapper)Cache.RaldeVikCache.getCache().RaldeVikWrapper.suppliers[sw.stock.supplier];
                        if (supp.supplier.supplier_id == 1 || supp.supplier.supplier_code.StartsWith("EXT"))
                        {
                            j.stock_type = 2;//external
                        }
                    }

                    if (j.stock_type == 1)
                    {
                        if (j.fu == 0)
                        {
                            // start is one step above the current discount: 0 maps to row 1, 5 to
                            // row 2 and 10 to row 3. Any other value below 15 starts at row 0.
                            int start = 0;
                            if (j.balanced_to_percent < 15)
                            {
                                if (j.balanced_to_percent == 0) start = 1;
                                else if (j.balanced_to_percent == 5) start = 2;
                                else if (j.balanced_to_percent == 10) start = 3;

                                StockWrapper swx = (StockWrapper)Cache.RaldeVikCache.getCache().RaldeVikWrapper.Stock[j.stock];
                                stock_as_is saXX = null;
                                if (orderWrapperPreCached != null) saXX = (stock_as_is)orderWrapperPreCached.stock[j.id];

                                if (swx != null)
                                {
                                    if (cb_street_type.Text == "Residential")
                                    {

                                        ArrayList cc6 = new ArrayList();
                                        if (saXX == null)
                                            cc6 = priceCalculatorOld.returnObjectsToGridForStock(swx.stock);
                                        else
                                            cc6 = priceCalculatorOld.returnObjectsToGridForStockOrderWindow(saXX);
                                        ArrayList rows = (ArrayList)cc6[1];
                                        decimal discount6 = 0;
                                        // Walks up to row 3 while balance stays negative,
                                        // accepting each row whose price fits within price plus
                                        // balance. discount6 is the negative change, measured from
                                        // actual_sold_at on the first step and from the previous
                                        // step's price after that, so subtracting it moves balance
                                        // toward zero. Example: sold at 10000, balance −400, 5%
                                        // row at 9500 fits 9600, discount6 is −500 and balance
                                        // becomes +100, after which no later row is taken.
                                        for (int k = start; k < 4; k++)
                                        {
                                            string[] sr = (string[])rows[k];
                                            double priceCC = Convert.ToDouble(sr[1]) * j.quantity;
                                            if (priceCC <= (j.balanced_to_new_job_price + balance) && balance < 0)
                                            {
                                                discount6 = (decimal)priceCC - (decimal)(discount6 == 0 ? j.actual_sold_at : j.balanced_to_new_job_price);
                                                j.balanced_to_new_job_price = priceCC;
                                                j.actual_profit = Convert.ToDouble(Cache.RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((Convert.ToDouble(sr[10]) * j.quantity).ToString()));
                                                j.actual_comm = Convert.ToDouble(Cache.RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((Convert.ToDouble(sr[8]) * j.quantity).ToString()));
                                                j.actual_override = Convert.ToDouble(Cache.RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((Convert.ToDouble(sr[9]) * j.quantity).ToString()));


                                                if (k == 1)
                                                {
                                                    hasChange = true;
                                                    balance -= (double)discount6;
                                                    j.balanced_to_percent = 5;
                                                }
                                                if (k == 2)
                                                {
                                                    hasChange = true;
                                                    balance -= (double)discount6;
                                                    j.balanced_to_percent = 10;
                                                }

                                                if (k == 3)
                                                {
                                                    hasChange = true;
                                                    balance -= (double)discount6;
                                                    j.balanced_to_percent = 15;
                                                }

                                                // Only jobs that already have a database id are
                                                // saved at this point.
                                                if (j.id > 0)
                                                {
                                                    RaldeVikCache.getCache().connect.save(j);
                                                }
                                            }
                                            else if (k == 3 && balance < 0)
                                            {
                                                // If row 3 does not fit but balance is still
                                                // negative, the job is put on the 15% row anyway,
                                                // and balance moves by the same kind of difference.
                                                if (k == 3)
                                                {
                                                    discount6 = (decimal)priceCC - (decimal)(discount6 == 0 ? j.actual_sold_at : j.balanced_to_new_job_price);
                                                    j.balanced_to_new_job_price = priceCC;
                                                    j.actual_profit = Convert.ToDouble(Cache.RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((Convert.ToDouble(sr[10]) * j.quantity).ToString()));
                                                    j.actual_comm = Convert.ToDouble(Cache.RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((Convert.ToDouble(sr[8]) * j.quantity).ToString()));
                                                    j.actual_override = Convert.ToDouble(Cache.RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((Convert.ToDouble(sr[9]) * j.quantity).ToString()));

                                                    hasChange = true;
                                                    balance -= (double)discount6;
                                                    j.balanced_to_percent = 15;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A street type other than "Residential" reads only the
                                        // first row of the grid's first element. The job's price,
                                        // profit, commission and override come from that row and
                                        // balanced_to_percent becomes 0. discount6 stays 0, so
                                        // balance does not change, and the loop body runs once.
                                        ArrayList cc6 = new ArrayList();
                                        if (saXX == null)
                                            cc6 = priceCalculatorOld.returnObjectsToGridForStock(swx.stock);
                                        else
                                            cc6 = priceCalculatorOld.returnObjectsToGridForStockOrderWindow(saXX);

                                        ArrayList rows = (ArrayList)cc6[0];
                                        decimal discount6 = 0;
                                        for (int k = 0; k < 1; k++)
                                        {
                                            string[] sr = (string[])rows[k];
                                            double priceCC = Convert.ToDouble(sr[1]) * j.quantity;


                                            j.balanced_to_new_job_price = priceCC;
                                            j.actual_profit = Convert.ToDouble(Cache.RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((Convert.ToDouble(sr[10]) * j.quantity).ToString()));
                                            j.actual_comm = Convert.ToDouble(Cache.RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((Convert.ToDouble(sr[8]) * j.quantity).ToString()));
                                            j.actual_override = Convert.ToDouble(Cache.RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((Convert.ToDouble(sr[9]) * j.quantity).ToString()));

                                            hasChange = true;
                                            balance -= (double)discount6;
                                            j.balanced_to_percent = 0;

                                            if (j.id > 0)
                                            {
                                                RaldeVikCache.getCache().connect.save(j);
                                            }
                                        }


                                    }
                                }
                            }
                        }
                    }
                }


            }

            //recalculate the commission, override and profit
            commission = 0;
            // Totals are rebuilt from the adjusted non-fu jobs: actual commission, override and
            // profit, plus quoted funds, construction and labour. Own-stock jobs also feed
            // salesmenCommission, stockSalvage (the sum of total_price) and stockSupPrice
            // (stock_to_order_price × quantity). Other jobs feed salesmenMpc.
            funds = 0;
            overrides = 0;
            construction = 0;
            labour = 0;
            profit = 0;
            stockSupPrice = 0;
            double stockSold = 0;
            double stockSalvage = 0;
            double salesmenMpc = 0;//salesmen commission without stock
            foreach (Jobs j in this.jobs)
            {
                if (j.fu == 0)
                {
                    commission += j.actual_comm;
                    funds += j.rands_funds;
                    overrides += j.actual_override;
                    construction += j.rands_construction;
                    labour += j.rands_labour;
                    profit += j.actual_profit;
                    if (j.stock_type == 1)
                    {
                        stockSold += j.actual_sold_at;
                        salesmenCommission += j.actual_comm;
                        stockSalvage += j.total_price;
                        stockSupPrice += j.stock_to_order_price * j.quantity;
                    }
                    else
                        salesmenMpc += j.actual_comm;
                }
            }


            balance = 0;

            // Cartage and stock profit are added back because profit was just rebuilt without
            // them. extraProfit in the formula cancels them again, exactly as in the first
            // balance.
            profit += cartageProfit + stockProfit;
            balance = order.sale_price - commission - funds - overrides - construction - labour - profit - stockPrice - customerConstructionPayment + extraProfit;

            // A job that is still discounted after balancing, or an order street_type of
            // "Commercial", sends the remainder down the extra-percent path; otherwise it is split
            // as residential. This test reads order.street_type, while the grid steps above read
            // the combo box text.
            bool isResidential = true;
            foreach (Jobs j in this.jobs)
            {
                if (j.balanced_to_percent > 0 && j.fu == 0)
                {
                    //there are no jobs to discount anymore - mute an extra precentge
                    isResidential = false;
                    break;
                }
            }
            if (order.street_type == "Commercial") isResidential = false;

            // checking if this is residential job and should be pair between commission and profit
            if (isResidential)
            {
                // The remainder is split into halves, each rounded down. Example: 1001 gives 500
                // to commission and 500 to profit, and −101 gives −51 to each. Funds absorbs the
                // rounding difference at the end.
                commission += Math.Floor(balance / 2);
                profit += Math.Floor(balance / 2);

                lblOverQuote.Text = Cache.RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(Math.Floor(balance / 2).ToString());
                lblExtraPercent.Text = "0";
            }
            else
            {
                lblOverQuote.Text = "0.00";
                // The extra-percent label shows a third of the remainder, rounded down. A negative
                // remainder forces approval and locks the checkbox so it cannot be unticked.
                lblExtraPercent.Text = Cache.RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(Math.Floor(balance / 3).ToString());
                if (balance < 0)
                {
                    cbApproveExtraPercent.Checked = true;
                    cbApproveExtraPercent.Enabled = false;
                    if (showBox) MessageBox.Show("There is a negative value\nAll stock has been balanced to 15% discount\nDeductions will come out of\nProfit\nOverride\nCommission", "WARNING");
                }
                // Approved: a floored third goes to each of commission, override and profit, e.g.
                // 1000 gives 333 each. Not approved: the whole floored remainder goes to profit.
                if (cbApproveExtraPercent.Checked)
                {
                    commission += Math.Floor(balance / 3);
                    overrides += Math.Floor(balance / 3);
                    profit += Math.Floor(balance / 3);
                }
                else profit += Math.Floor(balance);

            }

            //do a sum on all the fu_jobs and see if we should pay remaining amount to fu as expense
            //jobs with non stock 
            double fuFigures = 0;


            // Taken together with the next test, the box alone decides the fu amount. Ticked means
            // order.fu_amount is used. Unticked means the fu jobs' rands_labour plus the fu
            // gathered from Order_Stock rows, whatever order.manual_fu already held.
            if (cbManualFU.Checked) order.manual_fu = 1;
            if (order.manual_fu == 0 || (order.manual_fu == 1 && !cbManualFU.Checked))
            {
                foreach (Jobs job in this.jobs)
                {
                    if (job.fu == 1)
                    {
                        fuFigures += job.rands_labour;
                    }
                }

                fuFigures += fu;
            }
            else fuFigures = order.fu_amount;

            // The fu amount is taken out of commission, so lblTotalComm shows commission net of
            // it.
            commission -= fuFigures;


            lblFu.Text = Cache.RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(fuFigures.ToString());

            lblPavingComm.Text = Cache.RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(salesmenCommission.ToString());
            lblExtraComm.Text = Cache.RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(salesmenMpc.ToString());

            lblTotalProfit.Text = Cache.RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(profit.ToString());
            lblTotalComm.Text = Cache.RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(commission.ToString());
            lblTotalOverride.Text = Cache.RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(overrides.ToString());
            LblTotalConstruction.Text = Cache.RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(construction.ToString());

            lblActualMetres.Text = Cache.RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(m2.ToString());

            // Replaced in place by the percentage difference between supplier order cost and job
            // totals. Example: (9000 − 10000) / 10000 × 100 = −10. With no own-stock jobs,
            // stockSalvage is 0 and the double division gives NaN or an infinity, which is what
            // lblDiscountGiven then shows.
            stockSupPrice = (stockSupPrice - stockSalvage) / stockSalvage * 100;
            // totalS is total profit divided by the wrapper's residential_percent_zero, and sur is
            // its distance from the own-stock quantity m2. Example: profit 6000 at 50 gives 120,
            // which is 20 more than an m2 of 100.
            double totalS = profit / Cache.RaldeVikCache.getCache().RaldeVikWrapper.profit.residential_percent_zero;
            double sur = totalS - m2;

            lblSalvageMetres.Text = Cache.RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(totalS.ToString());
            lblDifference.Text = Cache.RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(sur.ToString());


            lblDiscountGiven.Text = Math.Round(stockSupPrice, 2).ToString();



            // This final balance leaves out extraProfit, and funds absorbs it. Afterwards
            // sale_price equals commission + funds + overrides + construction + labour + profit +
            // stockPrice + customerConstructionPayment. Both funds and construction are kept on
            // the form's fields.
            balance = order.sale_price - commission - funds - overrides - construction - labour - profit - stockPrice - customerConstructionPayment;

            funds = funds + balance;
            this.funds = funds;

            this.construction = construction;


            // save() runs before the cached order wrapper is read below, which is where the
            // balanced job prices are summed from.
            save();
            if (showBox) MessageBox.Show("Done");
            btn_save.Enabled = true;

            // Setting balanced jobs
            OrderWrapper ow = (OrderWrapper)Cache.RaldeVikCache.getCache().RaldeVikWrapper.Orders[order.id];
            // Sums balanced_to_new_job_price over the own-stock jobs held by the cached order
            // wrapper, not over this.jobs. With no wrapper in the cache, the box shows 0.
            double balancedJobTotalToCompareWithContractTotal = 0;
            if (ow != null)
            {
                foreach (JobsWrapper jw in ow.Jobs.Values)
                {

                    if (jw.job.stock_type == 1)
                    {
                        balancedJobTotalToCompareWithContractTotal += (double)jw.job.balanced_to_new_job_price;
                    }
                }
            }

            tbBalancedTo.Text = Cache.RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(balancedJobTotalToCompareWithContractTotal.ToString());
            // Zero or negative profit or commission opens the Error dialog whatever showBox is. A
            // timestamped line with the current employee's name is also appended to the comments
            // box.
            if (profit <= 0 || commission <= 0)
            {
                Error error = new Error();
                error.ShowDialog(); tb_comments.Text += System.DateTime.Now.ToString("yyyy-MM-dd HH:mm") + " - (" + Cache.RaldeVikCache.getCache().employee.employee_name + " ) :  " + "ERROR ON MINUS OR 0 VALUE DISPLAYED \n";
            }

            // cbJobCompleted is made visible only when nothing is due, all three sign-off and
            // invoice boxes are ticked and a completion date is entered. It is never hidden here.
            if (order.payment_due <= 0 && cbSignOffRecieved.Checked && cbBuilderInvoiced.Checked && cbSalesRepInvoiced.Checked && tbCompletionDate.Text != "") cbJobCompleted.Visible = true;

            // ADDING SALEMENS METRES
            workOutRepMetres();

        }

        public void BalanceStock()
        {

            double totalSuppPrice = Convert.ToDouble(lblDSalePrice.Text);
            double paoverPriceSales = Convert.ToDouble(lblPavingTotal.Text);
            double balance = totalSuppPrice - paoverPriceSales;

            // With a positive gap, it returns at once if no job has a discount. Otherwise
            // discounted jobs whose supplier is not external are moved toward less discount.
            if (balance > 0)
            {
                ArrayList check = new ArrayList();
                foreach (Jobs j in this.jobs)
                {
                    if (j.discount > 0) check.Add(j);
                }

                if (check.Count == 0) return;

                foreach (Jobs j in this.jobs)
                {

                    // start maps 5 to 0, 10 to 1 and 15 to 2, but it only sets how many rows are
                    // read, because row counts from 0 regardless. So 3 − start rows are checked:
                    // 15% reads row 0 only, while 5% reads rows 0 to 2.
                    int start = 0;
                    if (j.discount > 0)
                    {
                        if (j.discount == 5) start = 0;
                        else if (j.discount == 10) start = 1;
                        else if (j.discount == 15) start = 2;

                        StockWrapper sw = (StockWrapper)Cache.RaldeVikCache.getCache().RaldeVikWrapper.Stock[j.stock];
                        if (sw != null)
                        {
                            SupplierWrapper supp = (SupplierWrapper)Cache.RaldeVikCache.getCache().RaldeVikWrapper.suppliers[sw.stock.supplier];
                            // Jobs on supplier id 1, or with a supplier code starting "EXT", are
                            // left untouched.
                            if (supp.supplier.supplier_id == 1 || supp.supplier.supplier_code.StartsWith("EXT"))
                            {
                                //EXLUDES external stock so far
                            }
                            else
                            {
                                if (order.street_type == "Residential")
                                {
                                    ArrayList cc6 = priceCalculator.returnObjectsToGridForStock(sw.stock);
                                    ArrayList rows = (ArrayList)cc6[1];
                                    decimal discount6 = 0;
                                    int row = 0;
                                    // Each row that fits within total_price plus the remaining gap
                                    // replaces the job's price, override and commission and takes
                                    // the price change off the gap. Row 0 sets discount 0 and
                                    // stops. Rows 1 and 2 set 5 and 10 and reading continues, so a
                                    // later row that also fits overwrites an earlier one.
                                    // rands_over is zeroed on every accepted row.
                                    for (int k = start; k < 3; k++)
                                    {
                                        string[] sr = (string[])rows[row];
                                        double priceCC = Convert.ToDouble(sr[1]) * j.quantity;
                                        if (priceCC <= (j.total_price + balance))
                                        {
                                            discount6 += (decimal)priceCC - (decimal)j.total_price;
                                            balance -= priceCC - j.total_price;
                                            j.total_price = Convert.ToDouble(Cache.RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(priceCC.ToString()));
                                            j.rands_override = Convert.ToDouble(Cache.RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((Convert.ToDouble(sr[9]) * j.quantity).ToString()));
                                            j.rands_commission = Convert.ToDouble(Cache.RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((Convert.ToDouble(sr[8]) * j.quantity).ToString()));



                                            if (row == 0)
                                            {
                                                j.discount = 0;
                                                j.rands_over = 0;
                                                break;
                                            }

                                            if (row == 1)
                                            {
                                                j.discount = 5;
                                                j.rands_over = 0;
                                            }
                                            if (row == 2)
                                            {
                                                j.discount = 10;
                                                j.rands_over = 0;
                                            }



                                        }
                                        row++;
                                    }

                                }
                            }
                        }
                    }
                }

            }
            else if (balance < 0)
            {
                // With a negative gap, it returns unless some own-stock, non-fu job is below 15%.
                // The loop itself does not test stock_type, so any non-fu job below 15 whose
                // supplier is not external is considered.
                ArrayList check = new ArrayList();
                foreach (Jobs j in this.jobs)
                {
                    if (j.stock_type == 1 && j.fu == 0)
                    {
                        if (j.discount < 15 && j.fu == 0) check.Add(j);
                    }
                }

                if (check.Count == 0) return;
                bool readCalc = false;



                foreach (Jobs j in this.jobs)
                {
                    int start = 0;
                    if (j.fu == 0)
                    {
                        if (j.discount < 15)
                        {
                            // start is one step above the discount: 0 maps to 1, 5 to 2 and 10 to
                            // 3. Other values below 15 start at row 0.
                            if (j.discount == 0) start = 1;
                            else if (j.discount == 5) start = 2;
                            else if (j.discount == 10) start = 3;

                            StockWrapper sw = (StockWrapper)Cache.RaldeVikCache.getCache().RaldeVikWrapper.Stock[j.stock];
                            if (sw != null)
                            {
                                SupplierWrapper supp = (SupplierWrapper)Cache.RaldeVikCache.getCache().RaldeVikWrapper.suppliers[sw.stock.supplier];
                                if (supp.supplier.supplier_id == 1 || supp.supplier.supplier_code.StartsWith("EXT"))
                                {
                                }
                                else
                                {
                                    if (order.street_type == "Residential")
                                    {
                                        ArrayList cc6 = priceCalculator.returnObjectsToGridForStock(sw.stock);
                                        ArrayList rows = (ArrayList)cc6[1];
                                        decimal discount6 = 0;
                                        // Only the first row from start that fits within price
                                        // plus gap is applied while the gap is negative, and then
                                        // the loop breaks. If nothing has fit by row 3, row 3 is
                                        // applied anyway. Example: price 10000, gap −300, 5% row
                                        // at 9600 fits 9700, the gap becomes +100 and discount
                                        // becomes 5.
                                        for (int k = start; k < rows.Count; k++)
                                        {
                                            string[] sr = (string[])rows[k];
                                            double priceCC = Convert.ToDouble(sr[1]) * j.quantity;
                                            if (priceCC <= (j.total_price + balance) && balance < 0)
                                            {
                                                discount6 += (decimal)priceCC - (decimal)j.total_price;
                                                balance -= priceCC - j.total_price;
                                                j.total_price = Convert.ToDouble(Cache.RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(priceCC.ToString()));
                                                j.rands_override = Convert.ToDouble(Cache.RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((Convert.ToDouble(sr[9]) * j.quantity).ToString()));
                                                j.rands_commission = Convert.ToDouble(Cache.RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((Convert.ToDouble(sr[8]) * j.quantity).ToString()));

                                                if (k == 1)
                                                {
                                                    j.discount = 5;
                                                }
                                                if (k == 2)
                                                {
                                                    j.discount = 10;
                                                }

                                                if (k == 3)
                                                {
                                                    j.discount = 15;
                                                }



                                                break;
                                            }
                                            else if (k == 3 && balance < 0)
                                            {
                                                if (k == 3)
                                                {
                                                    balance -= priceCC - j.total_price;
                                                    j.total_price = Convert.ToDouble(Cache.RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(priceCC.ToString()));
                                                    j.rands_override = Convert.ToDouble(Cache.RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((Convert.ToDouble(sr[9]) * j.quantity).ToString()));
                                                    j.rands_commission = Convert.ToDouble(Cache.RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((Convert.ToDouble(sr[8]) * j.quantity).ToString()));

                                                    j.discount = 15;
                                                }
                                            }
                                        }

                                    }
                                    else
                                    {
                                        readCalc = true; //commercial jobs should be always set to discount of 15%
                                    }
                                }

                            }

                        }
                    }


                }
            }
        }


        /// <summary>
        /// Fills lblRepSMetres with the own-stock jobs' actual_profit total plus the amounts in
        /// lblOverQuote and lblExtraPercent, divided by a residential_percent_zero rate. It parses
        /// those two labels as numbers, so it depends on dothebalanceOld having written them first.
        /// </summary>
        public void workOutRepMetres()
        {

            double stockMetreWOExtras = 0;
            double allocatedProfit = 0;
            foreach (Jobs jb in this.jobs)
            {
                try
                {

                    if (jb.stock_type == 1)
                    {
                        stockMetreWOExtras += jb.actual_profit;
                    }
                    // The rate is taken from the first stock_as_is row found for a job whose stock
                    // is cached, and is not looked up again once it is non-zero. A job whose
                    // lookup throws is skipped silently.
                    if (allocatedProfit == 0)
                    {
                        StockWrapper sw = (StockWrapper)Cache.RaldeVikCache.getCache().RaldeVikWrapper.Stock[jb.stock];
                        if (sw != null)
                        {
                            ArrayList ar = Cache.RaldeVikCache.getCache().connect.retrieveAll(new stock_as_is(), "WHERE job_id = " + jb.id.ToString());
                            if (ar.Count > 0)
                            {
                                allocatedProfit = ((stock_as_is)ar[0]).residential_percent_zero;
                            }
                        }
                    }
                }
                catch
                {
                }
            }

            //workExtra to workout metres for rep
            double extra = Convert.ToDouble(lblOverQuote.Text); //extra for balanance
            double extra2 = Convert.ToDouble(lblExtraPercent.Text); //extra for balanance
            // Example: profit 3000 with extras 500 and 0 at a rate of 50 gives 70. If no rate was
            // found, the double division shows an infinity or NaN.
            lblRepSMetres.Text = Cache.RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(((stockMetreWOExtras + extra + extra2) / allocatedProfit).ToString());

        }


        #endregion
        //METHODS
        private void btnRemove_Click(object sender, System.EventArgs e)
        {
            // The button only forwards to removeJob.
            removeJob();
        }
	}
}
