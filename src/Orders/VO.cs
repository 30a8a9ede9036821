/*
 * Hosts a grid of Vo_Job rows for one Vo and balances their prices against the Vo's VAT-inclusive
 * contract price. It must be constructed after an employee is in the cache, because column
 * visibility reads permission flags. After that, SetWindow supplies the OrderWindow and job card,
 * and setVO supplies the Vo and its job list. Blanace runs on load, removal, cartage removal,
 * alterJob and the Balance button: it moves jobs between discount tiers to close the gap between
 * contract price minus VAT and summed costs. It then splits the rest into commission, profit and
 * override. save writes the live jobs, the removed jobs and the Vo.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RaldeVik.Cache;
using RaldeVik.Qservice;
using SELTEZA.Grid;
using SELTEZA;

namespace RaldeVik.Orders
{
    public class VO : System.Windows.Forms.UserControl
    {
        private NumericUpDown nudContractPrice;
        private Label label59;
        private Label lblContractPrice;
        private SELTEZAGrid seltezaGrid1;
        private Button btnRemove;
        private Button btnBalanceVo;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label lblBrickR;
        private Label lblLabR;
        private Label lblCartR;
        private Label lblTotalR;
        private Label label5;
        private Label lblBalanced;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label11;
        public Label lblComm;
        public Label lblOver;
        private Label lblConstru;
        private Label lblFunds;
        private Label lblProf;
        /// <summary>
        /// setVO and updateJobs store the caller's ArrayList reference itself, so removals and
        /// reordering done here also change the caller's list. Blanace, the grid and save all read
        /// it.
        /// </summary>
        public System.Collections.ArrayList voJobs = null;

        /// <summary>
        /// Blanace reads contract_price, and the contract price editor changes it in memory only.
        /// It reaches the database only through save.
        /// </summary>
        private RaldeVik.Qservice.Vo vo = null;
        /// <summary>
        /// Holds the job last picked by grid selection or right-click; Remove and the context menu
        /// act on it.
        /// </summary>
        private RaldeVik.Qservice.Vo_Job selected = null;
        /// <summary>
        /// Holds jobs taken off voJobs by Remove, each carrying a deleted timestamp. save still
        /// writes them, so the removal reaches the database, while Blanace no longer counts them.
        /// </summary>
        private System.Collections.ArrayList markedDeleted = new System.Collections.ArrayList();
        /// <summary>
        /// Blanace reports the job count and contract price to this window at the end of every
        /// balance that passes the price check, so SetWindow must run before setVO.
        /// </summary>
        private OrderWindow win = null;
        private ContextMenu VOmenu = new ContextMenu();
        /// <summary>
        /// The job card's VAT rate, obtained through returnVAT, drives the VAT label, and its
        /// overide_percent drives the override share of the final split.
        /// </summary>
        private RaldeVik.Qservice.Jobcard card = null;
        private Label label10;
        private Label lblVAT;
        private Label label13;
        private Label lblSalePrice;
        private System.ComponentModel.IContainer components = null;

        public VO()
        {
            // Column setup happens here, so the cache's employee must already be set; its
            // permission flags decide which columns exist.
            InitializeComponent();
            initialisegrid();
            // item_Click tells the two items apart by MenuItem.Index, so Remove cartage must stay
            // first (0) and Update info second (1).
            MenuItem remove = new MenuItem("Remove cartage");
            remove.Click += new EventHandler(item_Click);
            VOmenu.MenuItems.Add(remove);
            remove = new MenuItem("Update info");
            remove.Click += new EventHandler(item_Click);
            VOmenu.MenuItems.Add(remove);
        }

        public void SetWindow(OrderWindow win, Object card)
        {
            this.win = win;
            // A null card passes the cast; any other object that is not a Jobcard throws
            // InvalidCastException.
            this.card = (RaldeVik.Qservice.Jobcard)card;
        }

        /// <summary>
        /// Shows the hidden numeric editor over the price label. Pressing Enter in
        /// nudContractPrice_KeyDown hides it again.
        /// </summary>
        private void lblContractPrice_DoubleClick(object sender, EventArgs e)
        {
            nudContractPrice.Visible = true;
            nudContractPrice.Focus();
        }

        private void nudContractPrice_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter commits; other keys leave the editor open and the Vo untouched. The new
            // price updates the VAT and sale price labels, but jobs are not rebalanced until
            // Blanace runs.
            if (e.KeyCode == Keys.Return)
            {
                nudContractPrice.Visible = false;
                lblContractPrice.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(Convert.ToDouble(nudContractPrice.Value).ToString());
                vo.contract_price = Convert.ToDouble(nudContractPrice.Value);
                // Extracts the VAT already inside the price. With returnVAT giving 15, R1150 / 115
                // * 15 = R150. With 14 the divisor is 114, so R1140 / 114 * 14 = R140. Any other
                // rate still divides by 115.
                lblVAT.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((vo.contract_price / (RaldeVikCache.getCache().RaldeVikWrapper.returnVAT(card) == 14 ? 114 : 115) * RaldeVikCache.getCache().RaldeVikWrapper.returnVAT(card)).ToString());
                lblSalePrice.Text = (Convert.ToDouble(nudContractPrice.Value) - Convert.ToDouble(lblVAT.Text)).ToString();
            }
        }

        /// <summary>
        /// Loads a Vo, cast from object, together with its job list. card must already be set by
        /// SetWindow, because the VAT figure reads it.
        /// </summary>
        public void setVO(Object vo, System.Collections.ArrayList list)
        {
            this.vo = (RaldeVik.Qservice.Vo)vo;
            voJobs = list;
            lblContractPrice.Text = this.vo.contract_price.ToString();

            // VAT and sale price are filled only for a positive price. Blanace returns before
            // reading lblVAT when the price is not positive, so the label needs to be valid only
            // in this case.
            if (this.vo.contract_price > 0)
            {
                lblVAT.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((this.vo.contract_price / (RaldeVikCache.getCache().RaldeVikWrapper.returnVAT(card) == 14 ? 114 : 115) * RaldeVikCache.getCache().RaldeVikWrapper.returnVAT(card)).ToString());
                lblSalePrice.Text = (Convert.ToDouble(this.vo.contract_price) - Convert.ToDouble(lblVAT.Text)).ToString();
            }
            // The grid gets the list first; Blanace then rewrites each job's balanced and actual
            // fields and refreshes the grid.
            seltezaGrid1.setObjects(voJobs);
            Blanace();
        }

        /// <summary>
        /// Swaps in a new job list, redraws and rebalances. markedDeleted and the Vo are kept as
        /// they were.
        /// </summary>
        public void updateJobs(System.Collections.ArrayList list)
        {
            voJobs = list;
            seltezaGrid1.setObjects(voJobs);
            seltezaGrid1.Refresh();
            Blanace();
        }

        /// <summary>
        /// Columns appear in the order they are added. The cached employee's can_view_order_info
        /// flag decides whether the labour, wastage, cartage, funds, construction, commission and
        /// override columns exist, and can_view_profit decides the profit column. An exception
        /// leaves only the columns added before it, because the empty catch hides it.
        /// </summary>
        public void initialisegrid()
        {
            try
            {
                seltezaGrid1.initialize("VO");
                SELTEZAColumnStyle col = null;

                // Icon Column
                col = seltezaGrid1.addColumn("FU", 24);
                col.fixedWidth = true;
                col.DelegatePaint = delegate(ObjectWrapper wrap, Graphics g, Rectangle bounds,
                    Brush backBrush, Brush foreBrush)
                {
                    Vo_Job job = (Vo_Job)wrap.getObject();

                    Brush b = Brushes.Transparent;
                    // Jobs with converted_fu equal to 1 get a tomato square; all others get a
                    // transparent one, so their cell looks empty.
                    if (job.converted_fu == 1)
                    {
                        b = Brushes.Tomato;
                    }

                    SELTEZAColumnStyle.paintSquareText(g, bounds, 6, b, "", backBrush, foreBrush);

                };

                col = seltezaGrid1.addColumn("CODE", 250);
                col.fixedWidth = true;
                // An empty sort key makes every row equal on this column; the M2/QU column works
                // the same way.
                col.DelegateToSortingString = delegate(ObjectWrapper wrap)
                {
                    return "";
                };
                col.DelegateToDisplayString = delegate(ObjectWrapper wrap)
                {
                    string str = "";
                    Vo_Job job = (Vo_Job)wrap.getObject();
                    str = job.stock_code.ToString();
                    return str;
                };

                col = seltezaGrid1.addColumn("M2/QU", 60);
                col.fixedWidth = true;
                col.DelegateToSortingString = delegate(ObjectWrapper wrap)
                {
                    return "";
                };
                col.DelegateToDisplayString = delegate(ObjectWrapper wrap)
                {
                    string str = "";
                    Vo_Job job = (Vo_Job)wrap.getObject();
                    // Rows with extra_stock 0 show their quantity with an m2 suffix, and other
                    // rows show a plain count. The same flag decides which jobs Blanace may move
                    // between tiers.
                    if (job.extra_stock == 0) str = job.quantity.ToString() + "m2";
                    else str = job.quantity.ToString();
                    return str;
                };

                col = seltezaGrid1.addColumn("Bal DC", 60);
                col.fixedWidth = true;
                col.DelegateToDisplayString = delegate(ObjectWrapper wrap)
                {
                    Vo_Job job = (Vo_Job)wrap.getObject();
                    // Shows the tier Blanace settled on as a percentage, e.g. 10%.
                    string str = job.balanced_to_percent.ToString() + "%";
                    if (str == "0%") str = "0%";
                    if (str == "5%") str = "5%";
                    if (str == "10%") str = "10%";
                    if (str == "15%") str = "15%";
                    return str;
                };

                col = seltezaGrid1.addColumn("Balanced Price", 70);
                col.fixedWidth = true;
                col.DelegateToDisplayString = delegate(ObjectWrapper wrap)
                {
                    Vo_Job job = (Vo_Job)wrap.getObject();
                    // balanced_to_new_job_price is the job total after balancing: the tier price
                    // times quantity, or the job's own price if it was not moved.
                    string str = "R" + job.balanced_to_new_job_price.ToString();
                    return str;
                };

                col = seltezaGrid1.addColumn("Per M2 R", 100);
                col.fixedWidth = true;
                col.DelegateToDisplayString = delegate(ObjectWrapper wrap)
                {
                    string str = "";
                    Vo_Job job = (Vo_Job)wrap.getObject();
                    // The rate per square metre is the balanced total divided by quantity, e.g.
                    // R4500 over 30 gives R150. A quantity of 0 makes the double division yield
                    // Infinity or NaN rather than throw.
                    string temp = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((job.balanced_to_new_job_price / job.quantity).ToString());
                    str = temp.ToString();
                    return str;
                };

                if (RaldeVikCache.getCache().employee.can_view_order_info == 1)
                {
                    col = seltezaGrid1.addColumn("Labour R", 60);
                    col.fixedWidth = true;
                    col.DelegateToDisplayString = delegate(ObjectWrapper wrap)
                    {
                        Vo_Job job = (Vo_Job)wrap.getObject();
                        string str = "R" + job.rands_labour.ToString();
                        return str;
                    };
                }

                col = seltezaGrid1.addColumn("Brick R", 60);
                col.fixedWidth = true;
                col.DelegateToDisplayString = delegate(ObjectWrapper wrap)
                {
                    Vo_Job job = (Vo_Job)wrap.getObject();
                    string str = "R" + job.rands_brick.ToString();
                    return str;
                };

                if (RaldeVikCache.getCache().employee.can_view_order_info == 1)
                {
                    col = seltezaGrid1.addColumn("Wastage R", 60);
                    col.fixedWidth = true;
                    col.DelegateToDisplayString = delegate(ObjectWrapper wrap)
                    {
                        Vo_Job job = (Vo_Job)wrap.getObject();
                        string str = "R" + job.wastage.ToString();
                        return str;
                    };
                }

                if (RaldeVikCache.getCache().employee.can_view_order_info == 1)
                {
                    col = seltezaGrid1.addColumn("Cartage R", 60);
                    col.fixedWidth = true;
                    col.DelegateToDisplayString = delegate(ObjectWrapper wrap)
                    {
                        Vo_Job job = (Vo_Job)wrap.getObject();
                        string str = "R" + job.rands_cartage.ToString();
                        return str;
                    };
                }

                if (RaldeVikCache.getCache().employee.can_view_order_info == 1)
                {
                    col = seltezaGrid1.addColumn("Funds R", 60);
                    col.fixedWidth = true;
                    col.DelegateToDisplayString = delegate(ObjectWrapper wrap)
                    {
                        Vo_Job job = (Vo_Job)wrap.getObject();
                        string str = "R" + job.funds.ToString();
                        return str;
                    };
                }

                if (RaldeVikCache.getCache().employee.can_view_order_info == 1)
                {
                    col = seltezaGrid1.addColumn("Const R", 60);
                    col.fixedWidth = true;
                    col.DelegateToDisplayString = delegate(ObjectWrapper wrap)
                    {
                        Vo_Job job = (Vo_Job)wrap.getObject();
                        string str = "R" + job.construction.ToString();
                        return str;
                    };
                }

                if (RaldeVikCache.getCache().employee.can_view_order_info == 1)
                {
                    col = seltezaGrid1.addColumn("Comm R", 60);
                    col.fixedWidth = true;
                    col.DelegateToDisplayString = delegate(ObjectWrapper wrap)
                    {
                        Vo_Job job = (Vo_Job)wrap.getObject();
                        string str = "R" + job.actual_comm.ToString();
                        return str;
                    };
                }

                if (RaldeVikCache.getCache().employee.can_view_order_info == 1)
                {
                    col = seltezaGrid1.addColumn("Override R", 60);
                    col.fixedWidth = true;
                    col.DelegateToDisplayString = delegate(ObjectWrapper wrap)
                    {
                        Vo_Job job = (Vo_Job)wrap.getObject();
                        string str = "R" + job.actual_override.ToString();
                        return str;
                    };
                }

                // Profit is gated by can_view_profit, not by can_view_order_info like the other
                // money columns.
                if (RaldeVikCache.getCache().employee.can_view_profit == 1)
                {
                    col = seltezaGrid1.addColumn("Prof R", 60);
                    col.fixedWidth = true;
                    col.DelegateToDisplayString = delegate(ObjectWrapper wrap)
                    {
                        Vo_Job job = (Vo_Job)wrap.getObject();
                        string str = "R" + job.actual_profit.ToString();
                        return str;
                    };
                }

                col = seltezaGrid1.addColumn("", 0);
                col.fixedWidth = true;
                col.DelegateToDisplayString = delegate(ObjectWrapper wrap)
                {
                    Vo_Job job = (Vo_Job)wrap.getObject();
                    string str = "";
                    return str;
                };
            }
            catch
            {
            }
        }

        /// <summary>
        /// Removal is soft: the job gets a deleted timestamp in yyyy-MM-dd HH:mm:ss form and moves
        /// from voJobs to markedDeleted, so save still writes it. With nothing selected, the button
        /// only rebalances and redraws.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (selected != null)
            {
                selected.deleted = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                markedDeleted.Add(selected);
                voJobs.Remove(selected);
            }
            // Balancing runs before setObjects, so the grid receives the list with its balanced
            // fields already updated.
            Blanace();
            seltezaGrid1.setObjects(voJobs);
        }

        /// <summary>
        /// An empty selection keeps the previously selected job, so Remove and the menu still act
        /// on it.
        /// </summary>
        private void seltezaGrid1_SelectionChanged()
        {
            Vo_Job job = (Vo_Job)seltezaGrid1.getSelectedObject();
            if (job != null)
            {
                selected = job;
            }
        }

        /// <summary>
        /// Nothing is written when voJobs is null, not even the Vo. Otherwise the order is live
        /// jobs first, then removed jobs with their deleted stamps, then the Vo itself.
        /// </summary>
        public void save()
        {
            if (voJobs != null)
            {
                foreach (Vo_Job job in voJobs)
                {
                    RaldeVikCache.getCache().connect.save(job);
                }
                foreach (Vo_Job job in markedDeleted)
                {
                    RaldeVikCache.getCache().connect.save(job);
                }
                RaldeVikCache.getCache().connect.save(vo);
            }
        }

        private void btnBalanceVo_Click(object sender, EventArgs e)
        {
            Blanace();
        }


        /// <summary>
        /// Works in three phases. First it sums each job's cost parts. Next it moves discount tiers
        /// up on a surplus or down on a shortfall to close the gap. Last it splits what is still
        /// left into commission, profit and override, then updates the labels, the window and the
        /// grid. It needs lblVAT filled (by setVO or the price editor), win and card set, and
        /// voJobs not null. Jobs re-tiered in the shortfall branch are saved immediately when their
        /// id is above 0, before save is ever called.
        /// </summary>
        public void Blanace()
        {
            // A zero or negative contract price leaves every label, job and the window untouched.
            if (vo.contract_price <= 0) return;
            double labour_r = 0;
            double brick_r = 0;
            double cartage_r = 0;
            double wastage = 0;
            double funds = 0;
            double comm = 0;
            double prof = 0;
            double constru = 0;
            double over = 0;
            // Fu counts jobs with extra_stock 0. It sizes the percents array and must be above 0
            // for the shortfall loop to run.
            int Fu = 0;
            foreach (Vo_Job job in voJobs)
            {
                if (job.extra_stock == 0) Fu++;
                labour_r += job.rands_labour;
                brick_r += job.rands_brick;
                cartage_r += job.rands_cartage;
                wastage += job.wastage;
                funds += job.funds;
                comm += job.comm;
                prof += job.prof;
                constru += job.construction;
                over += job.over;
            }

            // VAT is read back from the label text, so it is the value last shown for the current
            // contract price.
            double t_vat = Convert.ToDouble(lblVAT.Text);
            // This is the gap between what the contract leaves after VAT and the jobs' summed
            // costs. Price 11500 with VAT 1500 and costs 9000 gives 1000, a surplus that takes the
            // upscale branch. Costs of 10500 give -500, a shortfall that takes the downscale
            // branch. Exactly 0 skips both branches.
            double diff_in_jobs = vo.contract_price - t_vat - (brick_r + cartage_r + labour_r + wastage + funds + comm + prof + constru + over);

            //UPSCALE

            Vo_Job last_upscale = null;
            if (diff_in_jobs > 0)
            {
                ArrayList temp_orig = new ArrayList();
                // Every job, extra-stock rows included, starts from its base comm, over and prof
                // before any tier change.
                foreach (Vo_Job job in voJobs)
                {
                    job.actual_comm = job.comm;
                    job.actual_override = job.over;
                    job.actual_profit = job.prof;
                }

                foreach (Vo_Job job in voJobs)
                {
                    Boolean have_upscaled = false;
                    job.actual_comm = job.comm;
                    job.actual_override = job.over;
                    job.actual_profit = job.prof;
                    // Each job restarts from its own discount and price, so running the balance
                    // again does not build on the tiers chosen last time.
                    job.balanced_to_percent = (int)job.discount;
                    job.balanced_to_new_job_price = job.price;
                    if (job.extra_stock == 0)
                    {
                        int attempted = 0;
                        // Only area rows whose balanced_to_percent is above 0 after the reset may
                        // move; all other jobs keep their own price.
                        if (job.balanced_to_percent > 0)
                        {
                            Decimal prof_change = 0;
                            for (int i = 0; i > -1; i--)
                            {
                                Double temp_price = 0;
                                if (i == 0)
                                    temp_price = job.price_15;
                                if (i == 1)
                                    temp_price = job.price_10;
                                if (i == 2)
                                    temp_price = job.price_5;
                                if (i == 3)
                                    temp_price = job.price_0;
                                // A tier total is the per-unit tier price times quantity, rounded
                                // through returnPriceInRands and parsed back to double.
                                temp_price = System.Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((temp_price * job.quantity).ToString()));
                                // A tier is taken only if its total fits within the current price
                                // plus the remaining surplus. With a current price of 4000 and a
                                // surplus of 1000, a tier total of 4800 fits and uses 800, while
                                // 5200 is refused.
                                if (temp_price <= job.balanced_to_new_job_price + diff_in_jobs)
                                {
                                    if ((int)job.discount == 10 && i == 2) break;
                                    if ((int)job.discount == 5 && i == 3) break;
                                    if ((int)job.discount == 0 && i == 4) break;

                                    prof_change = (decimal)temp_price - (decimal)job.balanced_to_new_job_price;

                                    job.balanced_to_new_job_price = temp_price;

                                    job.actual_profit = System.Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(returnCommFromPecent(job, 1, job.balanced_to_percent).ToString()));
                                    job.actual_comm = System.Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(returnCommFromPecent(job, 2, job.balanced_to_percent).ToString()));
                                    job.actual_override = System.Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(returnCommFromPecent(job, 3, job.balanced_to_percent).ToString()));

                                    if (i == 0)
                                    {
                                        have_upscaled = true;
                                        // The surplus shrinks by the price increase, e.g. 1000 -
                                        // 800 leaves 200 for the jobs after this one. The job is
                                        // marked 0% and no further tiers are tried for it.
                                        diff_in_jobs -= (double)prof_change;
                                        job.balanced_to_percent = 0;
                                        break;
                                    }
                                    if (i == 1)
                                    {
                                        have_upscaled = true;
                                        diff_in_jobs -= (double)prof_change;
                                        job.balanced_to_percent = 5;
                                    }
                                    if (i == 2)
                                    {
                                        have_upscaled = true;
                                        diff_in_jobs -= (double)prof_change;
                                        job.balanced_to_percent = 10;
                                        attempted = i;
                                    }
                                    job.deleted = "no";
                                    RaldeVikCache.getCache().connect.save(job);
                                }
                            }
                        }
                    }
                }
            }
            else if (diff_in_jobs < 0)
            {
                //DOWNSCALE
                Boolean have_changed = false;
                ArrayList temp_orig = new ArrayList();
                // Only area rows are reset to their own discount and price here; extra-stock rows
                // keep whatever actual and balanced values they already had.
                foreach (Vo_Job job in voJobs)
                {
                    if (job.extra_stock == 0)
                    {
                        job.actual_comm = job.comm;
                        job.actual_override = job.over;
                        job.actual_profit = job.prof;
                        job.balanced_to_percent = (int)job.discount;
                        job.balanced_to_new_job_price = job.price;
                    }
                }
                int i = 0;
                // Each pass over the jobs moves a job by at most one tier, because every
                // successful step breaks out, so passes repeat until the shortfall closes. Any job
                // already at 15% or above sets diff_in_jobs to 0, which also ends the passes.
                while (diff_in_jobs < 0 && Fu > 0)
                {
                    foreach (Vo_Job job in voJobs)
                    {
                        // Stops the pass once the shortfall has turned into a surplus. A gap of
                        // exactly 0 is caught by the check inside the tier loop instead.
                        if (diff_in_jobs > 0)
                        {
                            break;
                        }
                        if (job.extra_stock == 0)
                        {
                            int attempt = 0;
                            // The next tier depends on the current one: 0% starts at step 1 (5%),
                            // 5% at step 2 (10%) and 10% at step 3 (15%). Any other value below 15
                            // starts at step 0, which does nothing, and then takes step 1.
                            if (job.balanced_to_percent < 15)
                            {
                                if (job.balanced_to_percent == 0) attempt = 1;
                                else if (job.balanced_to_percent == 5) attempt = 2;
                                else if (job.balanced_to_percent == 10) attempt = 3;

                                Decimal diff_created = 0;
                                for (int down = attempt; down < 4; down++)
                                {
                                    if (diff_in_jobs >= 0)
                                    {
                                        break;
                                    }
                                    if (down == 0)
                                    {
                                    }
                                    else
                                    {
                                        last_upscale = job;
                                        Double temp_price = 0;
                                        if (down == 3)
                                        {
                                            temp_price = job.price_15;
                                            job.balanced_to_percent = 15;
                                        }
                                        if (down == 2)
                                        {
                                            temp_price = job.price_10;
                                            job.balanced_to_percent = 10;
                                        }
                                        if (down == 1)
                                        {
                                            temp_price = job.price_5;
                                            job.balanced_to_percent = 5;
                                        }

                                        // Uses the same rounding as the upscale tier totals.
                                        temp_price = System.Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((temp_price * job.quantity).ToString()));

                                        if (diff_in_jobs < 0)
                                        {
                                            Decimal temp_diff = 0;
                                            // Moving from a total of 5000 to a 10% total of 4600
                                            // adds 400 to diff_in_jobs, so a shortfall of -300
                                            // becomes 100 and the passes stop.
                                            diff_created += (decimal)job.balanced_to_new_job_price - (decimal)temp_price - temp_diff;
                                            job.balanced_to_new_job_price = temp_price;

                                            if (down == 1)
                                            {
                                                have_changed = true;
                                                diff_in_jobs += (double)diff_created;
                                                job.balanced_to_percent = 5;
                                                job.actual_profit = System.Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(returnCommFromPecent(job, 1, job.balanced_to_percent).ToString()));
                                                job.actual_comm = System.Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(returnCommFromPecent(job, 2, job.balanced_to_percent).ToString()));
                                                job.actual_override = System.Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(returnCommFromPecent(job, 3, job.balanced_to_percent).ToString()));
                                                // Only jobs with a positive id are written here; new
                                                // jobs reach the database through save.
                                                if (job.id > 0) RaldeVikCache.getCache().connect.save(job);
                                                break;
                                            }
                                            if (down == 2)
                                            {
                                                have_changed = true;
                                                diff_in_jobs += (double)diff_created;
                                                job.balanced_to_percent = 10;
                                                job.actual_profit = System.Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(returnCommFromPecent(job, 1, job.balanced_to_percent).ToString()));
                                                job.actual_comm = System.Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(returnCommFromPecent(job, 2, job.balanced_to_percent).ToString()));
                                                job.actual_override = System.Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(returnCommFromPecent(job, 3, job.balanced_to_percent).ToString()));
                                                if (job.id > 0) RaldeVikCache.getCache().connect.save(job);
                                                break;
                                            }
                                            if (down == 3)
                                            {
                                                have_changed = true;
                                                diff_in_jobs += (double)diff_created;
                                                job.balanced_to_percent = 15;
                                                job.actual_profit = System.Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(returnCommFromPecent(job, 1, job.balanced_to_percent).ToString()));
                                                job.actual_comm = System.Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(returnCommFromPecent(job, 2, job.balanced_to_percent).ToString()));
                                                job.actual_override = System.Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(returnCommFromPecent(job, 3, job.balanced_to_percent).ToString()));
                                                if (job.id > 0) RaldeVikCache.getCache().connect.save(job);
                                                break;
                                            }

                                            if (job.id > 0) RaldeVikCache.getCache().connect.save(job);
                                        }
                                        else if (down == 3 && diff_in_jobs < 0)
                                        {
                                            if (down == 3)
                                            {
                                                job.balanced_to_new_job_price = temp_price;

                                                job.actual_profit = System.Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((returnCommFromPecent(job, 1, job.balanced_to_percent) * job.quantity).ToString()));

                                                job.actual_comm = System.Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((returnCommFromPecent(job, 2, job.balanced_to_percent) * job.quantity).ToString()));

                                                job.actual_override = System.Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((returnCommFromPecent(job, 3, job.balanced_to_percent) * job.quantity).ToString()));

                                                have_changed = true;
                                                diff_in_jobs += (double)diff_created;
                                                job.balanced_to_percent = 15;
                                                if (job.id > 0) RaldeVikCache.getCache().connect.save(job);
                                            }
                                        }
                                    }
                                }
                            }
                            else diff_in_jobs = 0;
                        }
                    }
                }
            }
            // Commission, profit and override are summed again from each job's actual values after
            // tiering, while the other cost sums keep their values from before tiering.
            comm = 0;
            prof = 0;
            over = 0;
            Boolean blank_job = true;
            // percents holds one tier per area row, Fu entries in all, for the average below.
            double[] percents = new double[Fu];
            int loc = 0;
            foreach (Vo_Job j in voJobs)
            {
                comm += j.actual_comm;
                prof += j.actual_profit;
                over += j.actual_override;
                try
                {
                    if (j.extra_stock == 0)
                    {
                        percents[loc] = j.balanced_to_percent;
                        loc++;
                    }
                }
                catch
                {
                }
                // blank_job stays true only when no job at all, extra-stock rows included, ended
                // above 0%.
                if (j.balanced_to_percent > 0)
                {
                    blank_job = false;
                }
            }
            lblTotalR.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((brick_r + cartage_r + labour_r + wastage + funds + comm + prof + constru + over).ToString());
            // balanced is what the contract leaves after VAT and all costs, rounded by
            // returnPriceInRands. A negative value means the costs exceed the contract.
            double balanced = vo.contract_price - t_vat - (brick_r + cartage_r + labour_r + wastage + funds + comm + prof + constru + over);
            balanced = System.Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(balanced.ToString()));

            lblBalanced.Text = balanced.ToString();
            try
            {
                // With no area rows, percents is empty, so Average throws
                // InvalidOperationException. The catch then skips the split below and leaves
                // balanced, commission, profit and override unadjusted.
                double average_percent = percents.Average();
                if (blank_job)
                {
                    double other = 0;
                    // With every job at 0%, the remainder is halved into commission and profit,
                    // each half floored. A remainder of 101 gives 50 each and leaves 1; -101 gives
                    // -51 each and also leaves 1.
                    comm += Math.Floor((balanced - other) / 2);
                    prof += Math.Floor((balanced - other) / 2);
                    balanced -= Math.Floor((balanced - other) / 2) * 2;
                }
                else
                {
                    double perc = 0;
                    double over_p = 0;
                    // Every band from 0 to 15 takes the job card's overide_percent. An average
                    // outside those bands leaves perc at 0, so nothing goes to override.
                    if (average_percent == 0)
                    {
                        perc = card.overide_percent;
                        over_p = 0;
                    }
                    else if (average_percent <= 5)
                    {
                        perc = card.overide_percent;
                        over_p = 0;
                    }
                    else if (average_percent > 5 && average_percent <= 10)
                    {
                        perc = card.overide_percent;
                        over_p = 0;
                    }
                    else if (average_percent > 10 && average_percent <= 15)
                    {
                        perc = card.overide_percent;
                        over_p = 0;
                    }
                    if (diff_in_jobs > 0)
                    {
                        // Splits the remaining diff_in_jobs, not balanced: perc percent goes to
                        // override, and the rest is halved and floored into commission and profit.
                        // With diff 1000 and perc 10, change is 100 and change2 is 450, so comm
                        // and prof each gain 450 and over gains 100. A balanced of 1000 then
                        // becomes 1000 - 450 - 450 - 100 = 0.
                        double change = (diff_in_jobs / 100) * perc;
                        double change2 = Math.Floor((diff_in_jobs - change) / 2);
                        comm += Math.Floor((diff_in_jobs - change) / 2);
                        prof += Math.Floor((diff_in_jobs - change) / 2);
                        balanced = (balanced - (Math.Floor(balanced - change - change2))) - change2 - change;
                        over += change;
                    }
                    else
                    {
                        // A shortfall is split the same way. With diff -300 and perc 10, change is
                        // -30 and each half is floor(-135) = -135.
                        double change = (diff_in_jobs / 100) * perc;
                        double change2 = Math.Floor((diff_in_jobs - change) / 2);
                        comm += Math.Floor((diff_in_jobs - change) / 2);
                        prof += Math.Floor((diff_in_jobs - change) / 2);
                        balanced = (balanced - (Math.Floor(balanced - change - change2))) - change2 - change;
                        over += change;
                    }


                }
            }
            catch
            {
            }

            // The adjusted balance replaces the figure written before the split.
            lblBalanced.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(balanced.ToString());
            lblBrickR.Text = brick_r.ToString();
            lblCartR.Text = cartage_r.ToString();
            lblLabR.Text = labour_r.ToString();
            lblComm.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(comm.ToString());
            lblConstru.Text = constru.ToString();
            lblFunds.Text = funds.ToString();
            lblProf.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(prof.ToString());
            lblOver.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(over.ToString());
            // Reports the job count and the contract price parsed from its label, so that label's
            // text must stay numeric.
            win.setVOandPrice(voJobs.Count, Convert.ToDouble(lblContractPrice.Text));

            // The balance shows red when negative and green when zero or above.
            if (balanced < 0) lblBalanced.BackColor = Color.Red;
            else lblBalanced.BackColor = Color.Green;
            seltezaGrid1.Refresh();
        }

        /// <summary>
        /// Looks up a job's stored amount for a tier: type 1 is profit, 2 is commission and 3 is
        /// override, each chosen by a percent of 0, 5, 10 or 15. Any other percent or type returns
        /// 0; for example, type 2 at 10 gives comm_10, and at 7 gives 0.
        /// </summary>
        private Double returnCommFromPecent(Object vo, int type, double percent)
        {
            Vo_Job job = (Vo_Job)vo;

            Double toreturn = 0;
            switch (type)
            {
                case (1):
                    if (percent == 0) toreturn = (Convert.ToDouble(job.prof_0));
                    if (percent == 5) toreturn = (Convert.ToDouble(job.prof_5));
                    if (percent == 10) toreturn = (Convert.ToDouble(job.prof_10));
                    if (percent == 15) toreturn = (Convert.ToDouble(job.prof_15));
                    break;
                case (2):
                    if (percent == 0) toreturn = (Convert.ToDouble(job.comm_0));
                    if (percent == 5) toreturn = (Convert.ToDouble(job.comm_5));
                    if (percent == 10) toreturn = (Convert.ToDouble(job.comm_10));
                    if (percent == 15) toreturn = (Convert.ToDouble(job.comm_15));
                    break;
                case (3):
                    if (percent == 0) toreturn = (Convert.ToDouble(job.over_0));
                    if (percent == 5) toreturn = (Convert.ToDouble(job.over_5));
                    if (percent == 10) toreturn = (Convert.ToDouble(job.over_10));
                    if (percent == 15) toreturn = (Convert.ToDouble(job.over_15));
                    break;
            }

            return toreturn;
        }

        /// <summary>
        /// A right-click on a cell selects that row's job and opens the menu 50 pixels below the
        /// pointer. Clicks off a cell, or on a row without a job, show no menu.
        /// </summary>
        private void seltezaGrid1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button.Equals(MouseButtons.Right))
            {
                DataGrid.HitTestInfo hti = seltezaGrid1.HitTest(new Point(e.X, e.Y));
                if (hti.Type.Equals(DataGrid.HitTestType.Cell))
                {
                    Int32 row = hti.Row;
                    Int32 col = hti.Column;

                    Vo_Job job = (Vo_Job)seltezaGrid1.getObjectFromRow(row);
                    selected = job;
                    if (job != null)
                    {
                        VOmenu.Show(this, new Point(e.X, e.Y + 50));
                    }
                }
            }
        }

        private void item_Click(object sender, EventArgs e)
        {
            if (selected != null)
            {
                MenuItem mi = (MenuItem)sender;
                switch (mi.Index)
                {
                    case 0:
                        // Rows with converted_fu 0 only get a message. For other rows, altered
                        // becomes price minus cartage, so a price of 5000 with cartage 300 gives
                        // 4700, and cartage is then set to 0.
                        if (selected.converted_fu == 0)
                        {
                            MessageBox.Show("You cannot remove cartage from a FU/VO");
                        }
                        else
                        {
                            selected.altered = selected.price - selected.rands_cartage;
                            selected.rands_cartage = 0;
                            // Remove followed by Add moves the job to the end of the list, which
                            // changes its grid position before the rebalance.
                            voJobs.Remove(selected);
                            voJobs.Add(selected);
                            seltezaGrid1.setObjects(voJobs);
                            Blanace();
                        }
                        break;
                    case 1:
                        // Opens UpdateVo modally with this control and the selected job; this case
                        // does not rebalance afterwards.
                        UpdateVo update = new UpdateVo(this, selected);
                        update.ShowDialog();
                        break;
                }
            }
        }

        /// <summary>
        /// Moves the given job to the end of voJobs, redraws and rebalances. A job not already in
        /// the list is simply appended, since ArrayList.Remove ignores missing items.
        /// </summary>
        public void alterJob(Object voJb)
        {
            Vo_Job vojob = (Vo_Job)voJb;
            voJobs.Remove(voJb);
            voJobs.Add(voJb);
            seltezaGrid1.setObjects(voJobs);
            Blanace();
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.nudContractPrice = new System.Windows.Forms.NumericUpDown();
            this.label59 = new System.Windows.Forms.Label();
            this.lblContractPrice = new System.Windows.Forms.Label();
            this.seltezaGrid1 = new SELTEZA.Grid.SELTEZAGrid();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnBalanceVo = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblBrickR = new System.Windows.Forms.Label();
            this.lblLabR = new System.Windows.Forms.Label();
            this.lblCartR = new System.Windows.Forms.Label();
            this.lblTotalR = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblBalanced = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lblComm = new System.Windows.Forms.Label();
            this.lblOver = new System.Windows.Forms.Label();
            this.lblConstru = new System.Windows.Forms.Label();
            this.lblFunds = new System.Windows.Forms.Label();
            this.lblProf = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblVAT = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lblSalePrice = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nudContractPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seltezaGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // nudContractPrice
            // 
            this.nudContractPrice.DecimalPlaces = 2;
            this.nudContractPrice.Location = new System.Drawing.Point(428, 327);
            this.nudContractPrice.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.nudContractPrice.Name = "nudContractPrice";
            this.nudContractPrice.Size = new System.Drawing.Size(103, 20);
            this.nudContractPrice.TabIndex = 76;
            this.nudContractPrice.Visible = false;
            this.nudContractPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudContractPrice_KeyDown);
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label59.Location = new System.Drawing.Point(332, 329);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(90, 13);
            this.label59.TabIndex = 75;
            this.label59.Text = "Contract Price:";
            // 
            // lblContractPrice
            // 
            this.lblContractPrice.AutoSize = true;
            this.lblContractPrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblContractPrice.Location = new System.Drawing.Point(428, 329);
            this.lblContractPrice.Name = "lblContractPrice";
            this.lblContractPrice.Size = new System.Drawing.Size(14, 13);
            this.lblContractPrice.TabIndex = 77;
            this.lblContractPrice.Text = "0";
            this.lblContractPrice.DoubleClick += new System.EventHandler(this.lblContractPrice_DoubleClick);
            // 
            // seltezaGrid1
            // 
            this.seltezaGrid1.DataMember = "";
            this.seltezaGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.seltezaGrid1.Location = new System.Drawing.Point(16, 58);
            this.seltezaGrid1.Name = "seltezaGrid1";
            this.seltezaGrid1.SELTEZARowHeight = 20;
            this.seltezaGrid1.Selectable = true;
            this.seltezaGrid1.Size = new System.Drawing.Size(761, 224);
            this.seltezaGrid1.TabIndex = 78;
            this.seltezaGrid1.SelectionChanged += new SELTEZA.Grid.GridSelectionChanged(this.seltezaGrid1_SelectionChanged);
            this.seltezaGrid1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.seltezaGrid1_MouseClick);
            // 
            // btnRemove
            // 
            this.btnRemove.BackColor = System.Drawing.Color.Tomato;
            this.btnRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemove.Location = new System.Drawing.Point(16, 288);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(75, 23);
            this.btnRemove.TabIndex = 79;
            this.btnRemove.Text = "Remove";
            this.btnRemove.UseVisualStyleBackColor = false;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnBalanceVo
            // 
            this.btnBalanceVo.Location = new System.Drawing.Point(273, 9);
            this.btnBalanceVo.Name = "btnBalanceVo";
            this.btnBalanceVo.Size = new System.Drawing.Size(167, 39);
            this.btnBalanceVo.TabIndex = 80;
            this.btnBalanceVo.Text = "Balance VO";
            this.btnBalanceVo.UseVisualStyleBackColor = true;
            this.btnBalanceVo.Click += new System.EventHandler(this.btnBalanceVo_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 329);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 81;
            this.label1.Text = "Brick: R";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(28, 355);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 13);
            this.label2.TabIndex = 82;
            this.label2.Text = "Lab: R";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(27, 381);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 13);
            this.label3.TabIndex = 83;
            this.label3.Text = "Cart: R";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(22, 408);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 13);
            this.label4.TabIndex = 84;
            this.label4.Text = "Total: R";
            // 
            // lblBrickR
            // 
            this.lblBrickR.AutoSize = true;
            this.lblBrickR.Location = new System.Drawing.Point(73, 329);
            this.lblBrickR.Name = "lblBrickR";
            this.lblBrickR.Size = new System.Drawing.Size(13, 13);
            this.lblBrickR.TabIndex = 85;
            this.lblBrickR.Text = "0";
            // 
            // lblLabR
            // 
            this.lblLabR.AutoSize = true;
            this.lblLabR.Location = new System.Drawing.Point(73, 355);
            this.lblLabR.Name = "lblLabR";
            this.lblLabR.Size = new System.Drawing.Size(13, 13);
            this.lblLabR.TabIndex = 85;
            this.lblLabR.Text = "0";
            // 
            // lblCartR
            // 
            this.lblCartR.AutoSize = true;
            this.lblCartR.Location = new System.Drawing.Point(73, 381);
            this.lblCartR.Name = "lblCartR";
            this.lblCartR.Size = new System.Drawing.Size(13, 13);
            this.lblCartR.TabIndex = 85;
            this.lblCartR.Text = "0";
            // 
            // lblTotalR
            // 
            this.lblTotalR.AutoSize = true;
            this.lblTotalR.Location = new System.Drawing.Point(84, 408);
            this.lblTotalR.Name = "lblTotalR";
            this.lblTotalR.Size = new System.Drawing.Size(13, 13);
            this.lblTotalR.TabIndex = 85;
            this.lblTotalR.Text = "0";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(25, 430);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(66, 13);
            this.label5.TabIndex = 86;
            this.label5.Text = "Balanced: R";
            // 
            // lblBalanced
            // 
            this.lblBalanced.AutoSize = true;
            this.lblBalanced.ForeColor = System.Drawing.SystemColors.Control;
            this.lblBalanced.Location = new System.Drawing.Point(97, 430);
            this.lblBalanced.Name = "lblBalanced";
            this.lblBalanced.Size = new System.Drawing.Size(13, 13);
            this.lblBalanced.TabIndex = 85;
            this.lblBalanced.Text = "0";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(180, 329);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(50, 13);
            this.label6.TabIndex = 87;
            this.label6.Text = "Comm: R";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(164, 355);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(66, 13);
            this.label7.TabIndex = 88;
            this.label7.Text = "OverRide: R";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(150, 381);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 13);
            this.label8.TabIndex = 89;
            this.label8.Text = "Construction: R";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(180, 408);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(50, 13);
            this.label9.TabIndex = 90;
            this.label9.Text = "Funds: R";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(185, 430);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(45, 13);
            this.label11.TabIndex = 90;
            this.label11.Text = "Profit: R";
            // 
            // lblComm
            // 
            this.lblComm.AutoSize = true;
            this.lblComm.Location = new System.Drawing.Point(236, 329);
            this.lblComm.Name = "lblComm";
            this.lblComm.Size = new System.Drawing.Size(13, 13);
            this.lblComm.TabIndex = 85;
            this.lblComm.Text = "0";
            // 
            // lblOver
            // 
            this.lblOver.AutoSize = true;
            this.lblOver.Location = new System.Drawing.Point(236, 355);
            this.lblOver.Name = "lblOver";
            this.lblOver.Size = new System.Drawing.Size(13, 13);
            this.lblOver.TabIndex = 85;
            this.lblOver.Text = "0";
            // 
            // lblConstru
            // 
            this.lblConstru.AutoSize = true;
            this.lblConstru.Location = new System.Drawing.Point(236, 381);
            this.lblConstru.Name = "lblConstru";
            this.lblConstru.Size = new System.Drawing.Size(13, 13);
            this.lblConstru.TabIndex = 85;
            this.lblConstru.Text = "0";
            // 
            // lblFunds
            // 
            this.lblFunds.AutoSize = true;
            this.lblFunds.Location = new System.Drawing.Point(236, 408);
            this.lblFunds.Name = "lblFunds";
            this.lblFunds.Size = new System.Drawing.Size(13, 13);
            this.lblFunds.TabIndex = 85;
            this.lblFunds.Text = "0";
            // 
            // lblProf
            // 
            this.lblProf.AutoSize = true;
            this.lblProf.Location = new System.Drawing.Point(236, 430);
            this.lblProf.Name = "lblProf";
            this.lblProf.Size = new System.Drawing.Size(13, 13);
            this.lblProf.TabIndex = 85;
            this.lblProf.Text = "0";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label10.Location = new System.Drawing.Point(387, 355);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(35, 13);
            this.label10.TabIndex = 91;
            this.label10.Text = "VAT: ";
            // 
            // lblVAT
            // 
            this.lblVAT.AutoSize = true;
            this.lblVAT.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblVAT.Location = new System.Drawing.Point(428, 355);
            this.lblVAT.Name = "lblVAT";
            this.lblVAT.Size = new System.Drawing.Size(14, 13);
            this.lblVAT.TabIndex = 92;
            this.lblVAT.Text = "0";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label13.Location = new System.Drawing.Point(354, 381);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(68, 13);
            this.label13.TabIndex = 93;
            this.label13.Text = "Sale Price: ";
            // 
            // lblSalePrice
            // 
            this.lblSalePrice.AutoSize = true;
            this.lblSalePrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblSalePrice.Location = new System.Drawing.Point(428, 381);
            this.lblSalePrice.Name = "lblSalePrice";
            this.lblSalePrice.Size = new System.Drawing.Size(14, 13);
            this.lblSalePrice.TabIndex = 94;
            this.lblSalePrice.Text = "0";
            // 
            // VO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label13);
            this.Controls.Add(this.lblSalePrice);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.lblVAT);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblBalanced);
            this.Controls.Add(this.lblTotalR);
            this.Controls.Add(this.lblCartR);
            this.Controls.Add(this.lblLabR);
            this.Controls.Add(this.lblProf);
            this.Controls.Add(this.lblFunds);
            this.Controls.Add(this.lblConstru);
            this.Controls.Add(this.lblOver);
            this.Controls.Add(this.lblComm);
            this.Controls.Add(this.lblBrickR);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnBalanceVo);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.seltezaGrid1);
            this.Controls.Add(this.nudContractPrice);
            this.Controls.Add(this.label59);
            this.Controls.Add(this.lblContractPrice);
            this.Name = "VO";
            this.Size = new System.Drawing.Size(799, 497);
            ((System.ComponentModel.ISupportInitialize)(this.nudContractPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seltezaGrid1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
