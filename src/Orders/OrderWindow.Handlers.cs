/*
 * Handles the order form's actions. These cover removing jobs and rebuilding the running totals,
 * ordering stock, opening the breakdown, ticking payment checkboxes, closing with save prompts,
 * and adding repair-job lines from stock. Most handlers read and change the shared `order` record
 * and the in-memory `jobs` list, and save through the cache's connection; where cached lists must
 * show a change, a wrapper `refresh` follows. The total text boxes are both display and working
 * values: removeJob parses them, subtracts, reformats, then parses them again into the Total*
 * fields. The `startingUp` flag lets the date-setting checkbox handlers skip their "already paid"
 * notices and keep stored dates while the form is being filled. Repair stock is looked up by code
 * in tbRepairStockCode_KeyDown, which sets RepairStockSelected before button1_Click adds it.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using RaldeVik.Qservice;
using Microsoft.Office.Interop.Excel;
using RaldeVik.Cache;
using RaldeVik.Common;
using Microsoft.Office.Interop.Outlook;
using System.Linq;
using RaldeVik.Reports;

namespace RaldeVik.Orders
{
    public partial class OrderWindow : Form
    {
        #region Remove Job
        /// <summary>
        /// Removes the job held in jobSelected from the order and takes its quantity and price off
        /// the on-screen totals. A job can be removed freely only while it is not completed and the
        /// order has no invoice or payment flag set; otherwise the admin password dialog must
        /// return OK.
        /// </summary>
        public void removeJob()
        {
            Qservice.Jobs jobSelect = jobSelected;
            if (jobSelect != null)
            {
                // Set once the password dialog returns OK, so the second check below admits a job
                // or order already marked completed, invoiced or paid.
                bool adminPassed = false;

                // Free removal needs the job's completed flag at 0 and all four order flags
                // (builder invoiced, sales rep invoiced, override paid, construction paid) at 0.
                if (jobSelect.completed == 0 && order.builder_invoiced == 0 && order.sales_rep_invoiced == 0 && order.override_paid == 0 && order.construction_paid == 0)
                {
                    //dont show the password screen
                }
                else
                {
                    AdminPassword ap = new AdminPassword();
                    // Any result other than OK, including closing the dialog, is reported as a
                    // wrong password and ends the method with nothing changed.
                    DialogResult result = ap.ShowDialog();
                    if (result != DialogResult.OK)
                    {
                        MessageBox.Show("Wrong password");
                        return;
                    }
                    else
                    {
                        adminPassed = true;
                    }

                }

                // Repeats the free-removal test; OR-ing in adminPassed admits both the unlocked
                // case and the password-approved case.
                if ((jobSelect.completed == 0 && order.builder_invoiced == 0 && order.sales_rep_invoiced == 0 && order.override_paid == 0 && order.construction_paid == 0) || adminPassed)
                {
                    this.btn_save.Enabled = false;

                    // Stop, set Interval, Start restarts timer1 on a fresh 500 ms period with
                    // buttonToflash at 0; btn_order_stock_Click uses the same sequence with 1.
                    buttonToflash = 0;
                    timer1.Stop();
                    timer1.Interval = 500;
                    timer1.Start();

                    double tempM2Sold = System.Convert.ToDouble(tb_ovM2toPave.Text);
                    double tempPricePerM2Sold = System.Convert.ToDouble(tb_ovM2SoldAt.Text);
                    double tempExtraQuantity = System.Convert.ToDouble(tb_ovQuantityExtra.Text);
                    double tempExtraPrice = System.Convert.ToDouble(tb_ovExtraR.Text);
                    double tempTotalExcl = System.Convert.ToDouble(tb_ovTotalExcl.Text);

                    // A job with id 0 was never saved, so dropping it from the list is enough.
                    // Saved jobs are queued in jobsToRemove instead of being deleted here.
                    if (jobSelect.id != 0)
                        jobsToRemove.Add(jobSelect);

                    // Removing from both jobs and the cached OrderWrapper keeps the form's list
                    // and the cache's copy of this order's jobs in step.
                    jobs.Remove(jobSelect);

                    // The cached order is looked up by order.id; the null check skips the cache
                    // update when the lookup returns null.
                    OrderWrapper ow = (OrderWrapper)(RaldeVikCache.getCache().RaldeVikWrapper.Orders[order.id]);
                    if (ow != null)
                        ow.Jobs.Remove(jobSelect);

                    // Type 1 jobs are the main stock counted in the m² figures and shown in
                    // stockInOrderGrid. Any other type takes the second branch, whose grid is
                    // rebuilt from type 2 jobs only.
                    if (jobSelect.stock_type == 1)
                    {
                        // Example: with 100 in the m² box and a removed job of quantity 20 and
                        // total_price 5000, the m² box becomes 80 and the excl total drops by
                        // 5000.
                        tempM2Sold -= jobSelect.quantity;
                        tempPricePerM2Sold -= jobSelect.total_price;
                        tempTotalExcl -= jobSelect.total_price;

                        tb_ovM2toPave.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(tempM2Sold.ToString());
                        tb_ovM2SoldAt.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(tempPricePerM2Sold.ToString());

                        tb_ovTotalExcl.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((tempTotalExcl).ToString());
                        // Inclusive total = excl + excl / 100 × the VAT percent from returnVAT.
                        // For example, 10000 excl at 15 gives 10000 + 1500 = 11500.
                        tb_ovTotalIncl.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(((tempTotalExcl / 100) * RaldeVikCache.getCache().RaldeVikWrapper.returnVAT(order) + tempTotalExcl).ToString());

                        // The grid is rebuilt from the jobs that remain rather than by removing
                        // one row, so it shows exactly the type 1 jobs still in jobs.
                        ArrayList aList = new ArrayList();
                        foreach (Qservice.Jobs jt in jobs)
                        {
                            if (jt.stock_type == 1)
                            {
                                aList.Add(jt);
                            }
                        }
                        stockInOrderGrid.setObjects(aList);
                    }
                    else
                    {
                        // Extra-stock jobs reduce the extra quantity and extra amount instead of
                        // the m² figures; the excl and incl totals change the same way as in the
                        // first branch.
                        tempExtraQuantity -= jobSelect.quantity;
                        tempExtraPrice -= jobSelect.total_price;
                        tempTotalExcl -= jobSelect.total_price;

                        tb_ovQuantityExtra.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(tempExtraQuantity.ToString());
                        tb_ovExtraR.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(tempExtraPrice.ToString());
                        tb_ovTotalExcl.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(tempTotalExcl.ToString());
                        tb_ovTotalIncl.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(((tempTotalExcl / 100) * RaldeVikCache.getCache().RaldeVikWrapper.returnVAT(order) + tempTotalExcl).ToString());

                        ArrayList aList = new ArrayList();
                        foreach (Qservice.Jobs jt in jobs)
                        {
                            if (jt.stock_type == 2)
                            {
                                aList.Add(jt);
                            }
                        }
                        ExtraStockInOrder_grid.setObjects(aList);
                    }

                    // The Total* fields are parsed from the freshly formatted boxes, so they hold
                    // what returnPriceInRands put on screen rather than the raw doubles computed
                    // above.
                    this.TotalmtoPave = System.Convert.ToDouble(this.tb_ovM2toPave.Text);
                    this.TotalmPrice = System.Convert.ToDouble(this.tb_ovM2SoldAt.Text);
                    this.TotalextraQ = System.Convert.ToDouble(this.tb_ovQuantityExtra.Text);
                    this.TotalextraPrice = System.Convert.ToDouble(this.tb_ovExtraR.Text);
                    this.TotalRtotalExl = System.Convert.ToDouble(this.tb_ovTotalExcl.Text);
                    this.TotalRtotalInc = System.Convert.ToDouble(this.tb_ovTotalIncl.Text);
                }
                else
                    MessageBox.Show("You cannot remove a job that has been ordered from supplier\nOr from an order where a comm payment has been made");
            }
        }



        #endregion

        #region Events

        /// <summary>
        /// Stores the job picked in the main stock grid as jobSelected for removeJob. An unsaved
        /// job (id 0) enables Remove. A saved job on a saved order disables it when the logged-in
        /// employee's remove_stock_after_save is 0; in other cases the button is left as it was.
        /// </summary>
        private void stockInOrderGrid_SelectionChanged()
        {
            Qservice.Jobs jobSelect = (Qservice.Jobs)this.stockInOrderGrid.getSelectedObject();
            if (jobSelect != null)
            {
                jobSelected = jobSelect;
                if (jobSelect.id == 0)
                    btnRemove.Enabled = true;
                else
                {
                    if (order.id > 0 && RaldeVikCache.getCache().employee.remove_stock_after_save == 0)
                        btnRemove.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Selecting in the extra-stock grid only updates jobSelected and does not touch the Remove
        /// button.
        /// </summary>
        private void ExtraStockInOrder_grid_SelectionChanged()
        {
            Qservice.Jobs jobSelect = (Qservice.Jobs)ExtraStockInOrder_grid.getSelectedObject();
            if (jobSelect != null)
            {
                jobSelected = jobSelect;
            }
        }

        /// <summary>
        /// Opens the stock ordering dialog for a saved order. Afterwards it reloads the order's
        /// stock orders to recompute extraBrick and extraCartage, refreshes the cache, rebalances,
        /// and unlocks the follow-up buttons once any stock order exists.
        /// </summary>
        private void btn_order_stock_Click(object sender, EventArgs e)
        {

            // order.id 0 means the order is unsaved; the stock order queries below filter on
            // order_id, so a saved id is needed first.
            if (order.id == 0)
            {
                MessageBox.Show("Please save first");
                return;
            }
            else
            {
                btn_save.Enabled = false;
            }

            OrderStock customerBeingPrinted = new OrderStock(this, jobs, this.order);
            // Any exception from the dialog is caught and ignored, and the recalculation below
            // still runs.
            try
            {
                customerBeingPrinted.ShowDialog();
            }
            catch { }

            // Only rows with deleted = 'no' count toward the extras, and both sums restart from 0
            // on each call. For example, two rows with extra_brick_price 300 and 200 give
            // extraBrick 500.
            ArrayList orders = RaldeVikCache.getCache().connect.retrieveAll(new Qservice.Order_Stock(), "WHERE deleted = 'no' AND order_id = " + order.id.ToString());

            this.extraBrick = 0;
            this.extraCartage = 0;
            foreach (Qservice.Order_Stock jt in orders)
            {
                this.extraBrick += jt.extra_brick_price;
                this.extraCartage += jt.cartage;
            }

            this.buttonToflash = 1;
            this.timer1.Stop();
            this.timer1.Interval = 500;
            this.timer1.Start();

            // The cache is refreshed before dothebalance(false) runs, so cached data includes
            // anything the dialog saved.
            RaldeVikCache.getCache().RaldeVikWrapper.refresh();
            dothebalance(false);
            if (order.id > 0)
            {
                // This query has no deleted filter, so any stock order row for the order enables
                // printing, breakdown, both invoice buttons and override payment, and hides
                // lblOrderStock.
                ArrayList orderStock = RaldeVikCache.getCache().connect.retrieveAll(new Qservice.Order_Stock(), "WHERE order_id = " + order.id.ToString());
                if (orderStock.Count > 0)
                {
                    lblOrderStock.Visible = false;
                    btnPrint.Enabled = true;
                    btnBreakdown.Enabled = true;
                    btnInvoiceSalesRep.Enabled = true;
                    btnInvoiceBuilder.Enabled = true;
                    btnPayOverride.Enabled = true;
                }
                else
                {

                }
            }
        }

        /// <summary>
        /// Appends the text as given to the comments box; no separator or newline is added, so the
        /// caller must include one.
        /// </summary>
        public void addCommentFromRubble(string comment)
        {
            this.tb_comments.Text += comment;
        }

        /// <summary>
        /// For a saved order, opens the breakdown dialog with the figures parsed from the summary
        /// labels, plus jobs, the order and its id. The timer is stopped and the button greyed
        /// while the modal dialog is open, then restarted with buttonToflash 0.
        /// </summary>
        private void btnBreakdown_Click(object sender, EventArgs e)
        {
            double extratempPercentage = 0;

            if (order.id == 0)
            {
                MessageBox.Show("Please save first");
            }
            else
            {
                this.timer1.Stop();
                btnBreakdown.BackColor = Color.LightGray;
                if (this.cbApproveExtraPercent.Checked)
                    extratempPercentage = System.Convert.ToDouble(this.lblExtraPercent.Text);

                Breakdown breakdown = new Breakdown(Convert.ToDouble(this.lblDeductions.Text), this, System.Convert.ToDouble(this.lblContractPrice.Text), System.Convert.ToDouble(this.lblDiscountGiven.Text), System.Convert.ToDouble(this.lblTotalComm.Text), System.Convert.ToDouble(this.lblTotalProfit.Text), System.Convert.ToDouble(this.lblVAT.Text), this.jobs, order.id, order, System.Convert.ToDouble(lblTotalOverride.Text));
                breakdown.ShowDialog();

                this.buttonToflash = 0;
                this.timer1.Interval = 500;
                this.timer1.Start();
                this.buttonToflash = 0;
            }



        }

        private void timer1_Tick(object sender, EventArgs e)
        {
        }

        private void btnPayOverride_Click(object sender, EventArgs e)
        {
            // Comment entries follow the pattern "yyyy-MM-dd HH:mm - (employee name ) :  text"
            // with a trailing newline; the sale price and duplicate repair stock entries use the
            // same pattern.
            tb_comments.Text += DateTime.Now.ToString("yyyy-MM-dd HH:mm") + " - (" + RaldeVikCache.getCache().employee.employee_name + " ) :  Override paid report printed \n";
            createReport3();
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void nudSalePrice_MouseClick(object sender, MouseEventArgs e)
        {
            nudSalePrice.Select(0, nudSalePrice.ToString().Length);
        }

        /// <summary>
        /// Shows profit, commission and override with order.total_deductions added back, since the
        /// labels show them with the deduction already taken off. For example, profit label 800 and
        /// deductions 200 show Profit = 1000.
        /// </summary>
        private void btnHelpForTotalDeductions_Click(object sender, EventArgs e)
        {
            string msg2 = "Profit/Comm/Override does not display -deduction";
            msg2 += "\n\nProfit/Comm/Override will be amount " + lblDeductions.Text;
            msg2 += "\n\nProfit = " + (Convert.ToDouble(lblTotalProfit.Text) + order.total_deductions).ToString();
            msg2 += "\nComm = " + (Convert.ToDouble(lblTotalComm.Text) + order.total_deductions).ToString();
            msg2 += "\nOveride = " + (Convert.ToDouble(lblTotalOverride.Text) + order.total_deductions).ToString();
            MessageBox.Show(msg2);
        }

        /// <summary>
        /// Decides whether the form may close. A fully settled order closes with no questions. A
        /// negative profit blocks a saved order and asks for confirmation on an unsaved one. A
        /// negative commission does the same only when lblFu reads "0.00". Otherwise an enabled
        /// Save button leads to a save prompt, unless a repair job card is loaded.
        /// </summary>
        private void OrderWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // All four flags (sales rep invoiced, override paid, petrol paid, builder invoiced)
            // must be 1 to skip every check.
            if (order.sales_rep_invoiced == 1 && order.override_paid == 1 && order.petrol_paid == 1 && order.builder_invoiced == 1)
            {
                //dont ask any questions
            }
            else if (lblTotalProfit.Text.Contains("-"))
            {
                // A minus sign anywhere in the profit text counts as negative. For an unsaved
                // order answering No cancels the close; a saved order can never be closed from
                // this branch.
                if (order.id == 0)
                {
                    DialogResult dr = MessageBox.Show("Are you sure? all changes will be lost and no order will be created", "WARNING", MessageBoxButtons.YesNo);
                    if (dr == DialogResult.No)
                        e.Cancel = true;
                }
                else
                {
                    MessageBox.Show("Current order needs to be quality checked before closing\nMinus value present");
                    e.Cancel = true;
                }
            }
            else
            {
                if (lblTotalComm.Text.Contains("-"))
                {
                    // A negative commission blocks only when lblFu is exactly "0.00". Any other
                    // text lets the close continue to the save prompt.
                    if (lblFu.Text == "0.00")
                    {
                        if (order.id == 0)
                        {
                            DialogResult dr = MessageBox.Show("Are you sure? all changes will be lost and no order will be created", "WARNING", MessageBoxButtons.YesNo);
                            if (dr == DialogResult.No)
                                e.Cancel = true;
                            return;
                        }
                        MessageBox.Show("Current order needs to be quality checked before closing\nMinus value present");
                        e.Cancel = true;
                        return;
                    }
                }
                // An enabled Save button is taken to mean unsaved changes; with repairJobcard set,
                // no save prompt is shown at all.
                if (this.btn_save.Enabled && repairJobcard == null)
                {
                    // Yes saves and lets the form close. No leads to a second question where No
                    // cancels the close and Yes closes without saving.
                    if (System.Windows.Forms.MessageBox.Show("Would you like to save?", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.Yes))
                    {
                        //lets save
                        saveOrder();
                    }
                    else
                    {
                        if (MessageBox.Show("All updated data will be lost\nClose this window?", "Close", MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.Yes))
                        {
                            //do nothing
                        }
                        else
                        {
                            e.Cancel = true;
                        }

                    }


                }
            }
        }
        private void btnPrintConstruction_Click(object sender, EventArgs e)
        {
            createReport4();
        }

        private void btnPrintFunds_Click(object sender, EventArgs e)
        {
            createReport5();
        }

        #endregion

        /// <summary>
        /// Flips order.locked between 0 and 1 and saves at once; any value other than 1 becomes 1.
        /// </summary>
        private void btnLock_Click(object sender, EventArgs e)
        {
            if (order.locked == 1)
                order.locked = 0;
            else
                order.locked = 1;

            RaldeVikCache.getCache().connect.save(order);
        }

        /// <summary>
        /// Adds the builder chosen in cb_builders to listView1 only when the list is empty, so this
        /// button adds at most one builder. The employee is fetched from the cache by the combo
        /// item's id.
        /// </summary>
        private void btn_addBuilder_Click_2(object sender, EventArgs e)
        {
            ComboBoxItem cbi = (ComboBoxItem)this.cb_builders.SelectedItem;
            if (listView1.Items.Count == 0)
            {
                if (cbi != null)
                {
                    EmployeeWrapper bw = (EmployeeWrapper)(RaldeVikCache.getCache().RaldeVikWrapper.Employees[cbi.id]);

                    ListViewItem lvi = new ListViewItem(bw.employee.employee_name);
                    // The Employee object is kept in Tag so removal and saving can read it back
                    // without another lookup.
                    lvi.Tag = bw.employee;
                    this.listView1.Items.Add(lvi);
                }
            }
        }

        /// <summary>
        /// Removes the first list item whose Tag is the same object as the selected item's Tag. The
        /// break stops the loop right after the removal, so the collection is not iterated further
        /// once changed.
        /// </summary>
        private void btn_RemoveBuilder_Click_2(object sender, EventArgs e)
        {
            Qservice.Employee e1 = null;

            if (listView1.SelectedItems.Count > 0)
            {
                e1 = (Qservice.Employee)(listView1.SelectedItems[0].Tag);
                foreach (ListViewItem li in listView1.Items)
                {
                    Qservice.Employee e2 = (Qservice.Employee)(li.Tag);
                    if (e2 == e1)
                    {
                        listView1.Items.Remove(li);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// For a saved order, copies the override, construction and sales rep allocations and the
        /// builder list onto order and saves it. A combo with no selection leaves its id field
        /// unchanged.
        /// </summary>
        private void btnsaveOvConComm_Click(object sender, EventArgs e)
        {
            if (this.order.id != 0)
            {
                ComboBoxItem cbi = (ComboBoxItem)this.cbOverRideAllocated.SelectedItem;
                if (cbi != null)
                {
                    order.allocated_to_employee_id = cbi.id;
                }
                ComboBoxItem cbi2 = (ComboBoxItem)this.cbConstructionAllocated.SelectedItem;
                if (cbi2 != null)
                {
                    order.construction_allocated_to = cbi2.id;
                }
                // builders becomes each employee id followed by ";". For example, builders 12 and
                // 7 give "12;7;", and an empty list stores "".
                string builders = "";
                foreach (ListViewItem lvi in this.listView1.Items)
                {
                    Qservice.Employee e1 = (Qservice.Employee)lvi.Tag;
                    builders += e1.id + ";";
                }
                ComboBoxItem cbi3 = (ComboBoxItem)this.cbAllocatedToSalesRep.SelectedItem;
                if (cbi3 != null)
                {
                    this.order.salesrepid = cbi3.id;
                }
                order.builders = builders;
                // allocated_to takes the combo's text, whereas salesrepid changes only when an
                // item is selected.
                order.allocated_to = this.cbAllocatedToSalesRep.Text;
                RaldeVikCache.getCache().connect.save(order);
                MessageBox.Show("Saved");
            }
        }

        /// <summary>
        /// Handles ticking Petrol paid. With nothing paid on the order (payment_made 0), the tick
        /// is undone with a message unless autobalance is set, and negativevalue is raised either
        /// way. Otherwise an existing date prompts a notice outside startup, and an empty date is
        /// stamped with today.
        /// </summary>
        private void cbPetrolPaid_CheckedChanged(object sender, EventArgs e)
        {
            if (cbPetrolPaid.Checked)
            {
                if (order.payment_made == 0)
                {
                    if (!autobalance)
                    {
                        MessageBox.Show("Payment cannot be made. Nothing has been paid on this order\nIf payment has been made in full please balance and try again");
                        cbPetrolPaid.Checked = false;
                    }
                    this.negativevalue = true;
                }
                else
                {
                    // The already-paid notice is skipped when autobalance is set, but
                    // negativevalue is still raised whenever a date exists outside startup.
                    if ((order.petrol_paid_date != "") && !this.startingUp)
                    {
                        if (!autobalance)
                        {
                            MessageBox.Show("Petrol was already paid on\n" + order.petrol_paid_date);

                        }
                        this.negativevalue = true;
                    }
                    // The petrol date is stamped only when empty, so an existing petrol date is
                    // never overwritten here.
                    if (order.petrol_paid_date.Length == 0)
                        order.petrol_paid_date = System.DateTime.Now.ToString("yyyy-MM-dd");
                }
            }
        }

        /// <summary>
        /// Builder invoiced has no amount-owing check. Outside startup it shows the existing date,
        /// if any, and then sets today's date.
        /// </summary>
        private void cbBuilderInvoiced_CheckedChanged(object sender, EventArgs e)
        {
            if (cbBuilderInvoiced.Checked)
            {
                if ((order.builder_paid_date != "") && !this.startingUp)
                {

                    MessageBox.Show("Builder was already paid on\n" + order.builder_paid_date);

                }
                // While startingUp is true, a stored date is kept and only an empty one gets
                // today's date; after startup every tick sets today.
                if (!this.startingUp || string.IsNullOrEmpty(order.builder_paid_date))
                    order.builder_paid_date = System.DateTime.Now.ToString("yyyy-MM-dd");
            }
        }

        /// <summary>
        /// Sales rep invoiced is refused while payment_due &gt; 0, except during startup. Setting
        /// Checked to false inside the handler raises the event again, but with Checked false
        /// nothing happens.
        /// </summary>
        private void cbSalesRepInvoiced_CheckedChanged(object sender, EventArgs e)
        {
            if (cbSalesRepInvoiced.Checked)
            {
                if (order.payment_due > 0 && !this.startingUp)
                {
                    MessageBox.Show("Payment cannot be made. there is still an amount owing on this order\nIf payment has been made in full please balance and try again");
                    cbSalesRepInvoiced.Checked = false;
                }
                else
                {
                    if ((order.sales_rep_paid_date != "") && !this.startingUp)
                    {
                        MessageBox.Show("Sales rep was already paid on\n" + order.sales_rep_paid_date);

                    }
                    // Dates are stored as "yyyy-MM-dd" strings; the same startup rule as builder
                    // invoiced decides whether an existing date is replaced.
                    if (!this.startingUp || string.IsNullOrEmpty(order.sales_rep_paid_date))
                        order.sales_rep_paid_date = System.DateTime.Now.ToString("yyyy-MM-dd");

                }
            }
        }

        /// <summary>
        /// Override paid follows the sales rep rule: refused while money is owing, then a notice if
        /// already dated, then a new date subject to the startup rule.
        /// </summary>
        private void cbOverridePaid_CheckedChanged(object sender, EventArgs e)
        {
            if (cbOverridePaid.Checked)
            {
                if (order.payment_due > 0 && !this.startingUp)
                {
                    MessageBox.Show("Payment cannot be made. there is still an amount owing on this order\nIf payment has been made in full please balance and try again");
                    cbOverridePaid.Checked = false;
                }
                else
                {
                    if ((order.override_paid_date != "") && !this.startingUp)
                    {
                        MessageBox.Show("Override was already paid on\n" + order.override_paid_date);

                    }
                    if (!this.startingUp || string.IsNullOrEmpty(order.override_paid_date))
                        order.override_paid_date = System.DateTime.Now.ToString("yyyy-MM-dd");


                }
            }
        }

        /// <summary>
        /// Construction paid uses the same amount-owing check but shows no already-paid notice
        /// before setting the date.
        /// </summary>
        private void cbConstructionPaid_CheckedChanged(object sender, EventArgs e)
        {
            if (cbConstructionPaid.Checked)
            {
                if (order.payment_due > 0 && !this.startingUp)
                {
                    MessageBox.Show("Payment cannot be made. there is still an amount owing on this order\nIf payment has been made in full please balance and try again");
                    cbConstructionPaid.Checked = false;
                }
                else if (!this.startingUp || string.IsNullOrEmpty(order.construction_paid_date))
                    order.construction_paid_date = System.DateTime.Now.ToString("yyyy-MM-dd");

            }
        }

        /// <summary>
        /// Funds paid follows the construction rule, writing funds_paid_date.
        /// </summary>
        private void cbFundsPaid_CheckedChanged(object sender, EventArgs e)
        {
            if (cbFundsPaid.Checked)
            {
                if (order.payment_due > 0 && !this.startingUp)
                {
                    MessageBox.Show("Payment cannot be made. there is still an amount owing on this order\nIf payment has been made in full please balance and try again");
                    cbFundsPaid.Checked = false;
                }
                else if (!this.startingUp || string.IsNullOrEmpty(order.funds_paid_date))
                    order.funds_paid_date = System.DateTime.Now.ToString("yyyy-MM-dd");

            }
        }

        /// <summary>
        /// Delete clears the date box only for employees whose remove_dates is 1; other keys and
        /// other employees get the text box's normal handling.
        /// </summary>
        private void tbContractDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (RaldeVikCache.getCache().employee.remove_dates == 1)
            {
                if (e.KeyCode == Keys.Delete)
                {
                    tbContractDate.Text = "";
                }
            }
        }

        /// <summary>
        /// Same Delete-to-clear rule for the approval date.
        /// </summary>
        private void tbApprovalDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (RaldeVikCache.getCache().employee.remove_dates == 1)
            {
                if (e.KeyCode == Keys.Delete)
                {
                    tbApprovalDate.Text = "";
                }
            }
        }

        /// <summary>
        /// Same Delete-to-clear rule for the bricks-on-site date.
        /// </summary>
        private void tbBricksOnSite_KeyDown(object sender, KeyEventArgs e)
        {
            if (RaldeVikCache.getCache().employee.remove_dates == 1)
            {
                if (e.KeyCode == Keys.Delete)
                {
                    tbBricksOnSite.Text = "";
                }
            }
        }

        /// <summary>
        /// Same Delete-to-clear rule for the starting date.
        /// </summary>
        private void tbStartingDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (RaldeVikCache.getCache().employee.remove_dates == 1)
            {
                if (e.KeyCode == Keys.Delete)
                {
                    tbStartingDate.Text = "";
                }
            }
        }

        /// <summary>
        /// Same Delete-to-clear rule for the completion date.
        /// </summary>
        private void tbCompletionDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (RaldeVikCache.getCache().employee.remove_dates == 1)
            {
                if (e.KeyCode == Keys.Delete)
                {
                    tbCompletionDate.Text = "";
                }
            }
        }

        /// <summary>
        /// Same Delete-to-clear rule for the pending-until date.
        /// </summary>
        private void tbPendingUntil_KeyDown(object sender, KeyEventArgs e)
        {
            if (RaldeVikCache.getCache().employee.remove_dates == 1)
            {
                if (e.KeyCode == Keys.Delete)
                {
                    tbPendingUntil.Text = "";
                }
            }
        }

        /// <summary>
        /// Same Delete-to-clear rule for the due date.
        /// </summary>
        private void tbDueDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (RaldeVikCache.getCache().employee.remove_dates == 1)
            {
                if (e.KeyCode == Keys.Delete)
                {
                    tbDueDate.Text = "";
                }
            }
        }

        /// <summary>
        /// Same Delete-to-clear rule for textBox9.
        /// </summary>
        private void textBox9_KeyDown(object sender, KeyEventArgs e)
        {
            if (RaldeVikCache.getCache().employee.remove_dates == 1)
            {
                if (e.KeyCode == Keys.Delete)
                {
                    textBox9.Text = "";
                }

            }
        }

        /// <summary>
        /// Same Delete-to-clear rule for textBox10.
        /// </summary>
        private void textBox10_KeyDown(object sender, KeyEventArgs e)
        {
            if (RaldeVikCache.getCache().employee.remove_dates == 1)
            {
                if (e.KeyCode == Keys.Delete)
                {
                    textBox10.Text = "";
                }
            }
        }

        /// <summary>
        /// Builds the report from the current order object and the in-memory jobs list, which can
        /// differ from what is saved.
        /// </summary>
        private void btnPrintFu_Click(object sender, EventArgs e)
        {
            FUReport fureport = new FUReport();
            fureport.createReport(order, jobs);
        }

        /// <summary>
        /// Double-clicking the contract price shows the numeric editor; nudContractPrice_KeyDown
        /// applies the value on Enter and hides it again.
        /// </summary>
        private void lblContractPrice_DoubleClick(object sender, EventArgs e)
        {
            nudContractPrice.Visible = true;
            nudContractPrice.Focus();
        }

        /// <summary>
        /// Enter applies the entered VAT-inclusive contract price to the labels and payment_due. A
        /// saved order needs the admin password first; a failed check hides the editor and changes
        /// nothing.
        /// </summary>
        private void nudContractPrice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (order.id > 0)
                {
                    AdminPassword ap = new AdminPassword();
                    DialogResult result = ap.ShowDialog();
                    if (result != DialogResult.OK)
                    {
                        MessageBox.Show("Wrong password");
                        nudContractPrice.Visible = false;
                        return;
                    }
                }
                // Logs the previous ex-VAT sale price before the label is overwritten.
                tb_comments.Text += DateTime.Now.ToString("yyyy-MM-dd HH:mm") + " - (" + RaldeVikCache.getCache().employee.employee_name + " ) :  Sale Price changed from " + lblDSalePrice.Text + "\n";

                nudContractPrice.Visible = false;
                // The entered price includes VAT; dividing by 114 or 115 and multiplying by 100
                // removes it. For example, 11500 at VAT 15 gives 11500 / 115 × 100 = 10000. Any
                // VAT other than 14 uses 115.
                double tempcontractprice = ((double)nudContractPrice.Value / ((RaldeVikCache.getCache().RaldeVikWrapper.returnVAT(order) == 14) ? 114 : 115)) * 100;
                tempcontractprice = Math.Round(tempcontractprice, 2, MidpointRounding.AwayFromZero);

                // payment_due = new inclusive price − payment_made − credit_amount, e.g. 11500 −
                // 5000 − 500 = 6000. The order is not saved here.
                order.payment_due = Convert.ToDouble((nudContractPrice.Value)) - order.payment_made - order.credit_amount;
                lblDSalePrice.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(tempcontractprice.ToString());
                lblVAT.Text = Convert.ToDouble(((double)nudContractPrice.Value) - Convert.ToDouble(lblDSalePrice.Text)).ToString();
                lblContractPrice.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(Convert.ToDouble((nudContractPrice.Value)).ToString());
            }
        }

        /// <summary>
        /// Residential turns panel18 beige and Commercial light blue; any other text leaves the
        /// colour as it was.
        /// </summary>
        private void cb_street_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb_street_type.Text == "Residential")
                panel18.BackColor = System.Drawing.Color.Beige;
            if (cb_street_type.Text == "Commercial")
                panel18.BackColor = System.Drawing.Color.LightBlue;
        }

        /// <summary>
        /// Creates and saves a repair job line for the given stock and quantity on the loaded
        /// repair job card. It then refreshes the cache and grid and clears the stock selection.
        /// stck must be a Qservice.Stock or null; a null shows a message and adds nothing.
        /// </summary>
        public void setTheQuantityAndAddStockRepairs(double quantity, int stockType, object stck)
        {
            Qservice.Stock stock = (Qservice.Stock)stck;
            if (stock == null)
            {
                MessageBox.Show("No stock selected");
                return;//we need to select stock!
            }
            ArrayList alSendBack = new ArrayList();
            // Looks through cached repair jobs for one with the same stock and quantity. On a
            // match the user may cancel, and a Yes is logged in the repair comments; the break
            // means the warning appears at most once.
            foreach (RaldeVik.Cache.RepairJobsWrapper jw in RaldeVikCache.getCache().RaldeVikWrapper.RepairJobs.Values)
            {
                if (jw.Repairjob.stock == RepairStockSelected.id && jw.Repairjob.quantity == quantity && jw.Repairjob.order == order.id)
                {
                    DialogResult drStockAlreadyExists = MessageBox.Show("There is already a stock item added for stock selected that has the same quantity\n\nAdd stock item?", "WARNING", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (drStockAlreadyExists == DialogResult.No)
                        return;

                    tbRepairComments.Text += DateTime.Now.ToString("yyyy-MM-dd HH:mm") + " - (" + RaldeVikCache.getCache().employee.employee_name + " ) :  WARNING ON DUPLICATE STOCK ITEM DISPLAYED WITH A YES " + stock.stock_code + "\n";
                    break;
                }
            }
            Qservice.Repair_Jobs repairJob = new Qservice.Repair_Jobs();
            repairJob.quantity = quantity;
            repairJob.fu = 0;
            // The line is attached to repairJobcard.id, so a repair job card must be loaded before
            // this runs.
            repairJob.order = repairJobcard.id;
            repairJob.stock = stock.id;
            repairJob.stock_code = stock.stock_code + "(" + (stock.type + " " + stock.colour + " " + stock.size) + ")";
            repairJob.completed = 0;
            repairJob.stock_to_order_price = stock.rands_brick;
            repairJob.deleted = "no";


            ArrayList alObjects = priceCalculator.returnObjectsToGridForStock(stock);
            // squares_sold adds the stock's wastage percentage. For example, quantity 50 with
            // wastage 10 gives 50 + 50 / 100 × 10 = 55, so wastage_quantity is 5.
            repairJob.squares_sold = Convert.ToDouble(quantity) + (((double)quantity / (double)100) * stock.wastage);
            repairJob.wastage_quantity = repairJob.squares_sold - quantity;
            repairJob.sold_at = stock.rands_brick;

            // Residential uses the per-unit cartage and labour rates; any other street type uses
            // the commercial rates, each multiplied by quantity. For example, cartage 2 × 50 units
            // = 100.
            if (cb_street_type.Text == "Residential")
            {
                try
                {
                    repairJob.rands_cartage = stock.rands_cartage * quantity;
                    repairJob.rands_labour = stock.rands_labour * quantity;
                }
                catch { }

            }
            else
            {
                repairJob.rands_cartage = stock.commercial_rands_cartage * quantity;
                repairJob.rands_labour = stock.commercial_rands_labour * quantity;
            }


            // The line is saved immediately. The refresh must come before setRepaiGridObjects,
            // because that method reads the cache's repair jobs.
            RaldeVikCache.getCache().connect.save(repairJob);

            RaldeVikCache.getCache().RaldeVikWrapper.refresh();

            this.setRepaiGridObjects();

            // Clearing the selection and code box means the next add needs a new lookup in
            // tbRepairStockCode_KeyDown.
            this.RepairStockSelected = null;

            lblRepairStockFound.Text = "Found:";
            tbRepairStockCode.Text = "";
        }

        /// <summary>
        /// Fills the repair grid with the cached repair jobs for the loaded card whose deleted is
        /// "no", then totals the costs over that same list.
        /// </summary>
        public void setRepaiGridObjects()
        {
            ArrayList alSendBack = new ArrayList();
            foreach (RaldeVik.Cache.RepairJobsWrapper jw in RaldeVikCache.getCache().RaldeVikWrapper.RepairJobs.Values)
            {
                if (jw.Repairjob.order == this.repairJobcard.id && jw.Repairjob.deleted == "no")
                    alSendBack.Add(jw.Repairjob);
            }
            repairJobsGrid.setObjects(alSendBack);
            this.setRepairCosts(alSendBack);
        }

        /// <summary>
        /// Sums the four cost columns over the lines. A line whose stock_code starts with "EXT"
        /// counts its stock_to_order_price as extra, and every other line counts it as hire; labour
        /// and cartage add up for every line. For example, an EXT line at 100, another at 300,
        /// labour 50 and cartage 20 give a repair cost of 470.
        /// </summary>
        public void setRepairCosts(ArrayList lst)
        {
            double incROrder = 0;
            double labourRorder = 0;
            double hireRorder = 0;
            double extraRorder = 0;
            double cartageRorder = 0;

            foreach (Repair_Jobs ro in lst)
            {
                labourRorder += ro.rands_labour;
                if (ro.stock_code.StartsWith("EXT"))
                    extraRorder += ro.stock_to_order_price;
                else
                {
                    hireRorder += ro.stock_to_order_price;
                }
                cartageRorder += ro.rands_cartage;
            }
            label78.Text = labourRorder.ToString();
            label82.Text = hireRorder.ToString();
            label83.Text = extraRorder.ToString();
            label89.Text = cartageRorder.ToString();
            this.lblRepairCost.Text = (labourRorder + hireRorder + extraRorder + cartageRorder).ToString();

            // The repair list view is refreshed after the cost labels are set.
            this.refreshListViewRepairs();
        }
        /// <summary>
        /// Needs a stock code in the box and a non-zero quantity. Passes street type 1 for
        /// Residential and 2 otherwise. If RepairStockSelected is still null because the code was
        /// never looked up, the called method shows "No stock selected".
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (tbRepairStockCode.Text == "" || ndRepairQuantity.Value == decimal.Zero)
            {
                MessageBox.Show("No stock seleceted or quantity = 0");
                return;
            }
            this.setTheQuantityAndAddStockRepairs((double)ndRepairQuantity.Value, (cb_street_type.Text == "Residential") ? 1 : 2, RepairStockSelected);
        }

        /// <summary>
        /// Enter searches the second-level nodes of tvStockRepairs, then tvExtraRepairs, for a node
        /// Name equal to the typed code. A match selects that node and sets RepairStockSelected
        /// from the cached stock with the same stock_code.
        /// </summary>
        private void tbRepairStockCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool found = false;
                foreach (TreeNode tn in tvStockRepairs.Nodes)
                {
                    foreach (TreeNode tn1 in tn.Nodes)
                    {
                        if (tn1.Name == tbRepairStockCode.Text)
                        {
                            tvStockRepairs.Focus();
                            tvStockRepairs.SelectedNode = tn1;
                            // If no cached stock has that code, found is still set true and the
                            // previous RepairStockSelected and label stay as they were.
                            foreach (StockWrapper sw in RaldeVikCache.getCache().RaldeVikWrapper.Stock.Values)
                            {
                                if (sw.stock.stock_code == tn1.Name)
                                {
                                    RepairStockSelected = sw.stock;
                                    lblRepairStockFound.Text = "Stock selected: " + sw.stock.name + " " + sw.stock.type + " " + sw.stock.colour + " " + sw.stock.size;
                                    break;
                                }
                            }
                            found = true;
                            break;
                        }
                    }
                    if (found)
                    {
                        break;
                    }
                }
                // The extras tree is searched only when the main tree had no match, so a code
                // present in both resolves to the main tree.
                if (!found)
                {
                    foreach (TreeNode tn in tvExtraRepairs.Nodes)
                    {
                        foreach (TreeNode tn1 in tn.Nodes)
                        {
                            if (tn1.Name == tbRepairStockCode.Text)
                            {
                                tvExtraRepairs.Focus();
                                tvExtraRepairs.SelectedNode = tn1;
                                foreach (StockWrapper sw in RaldeVikCache.getCache().RaldeVikWrapper.Stock.Values)
                                {
                                    if (sw.stock.stock_code == tn1.Name)
                                    {
                                        RepairStockSelected = sw.stock;
                                        lblRepairStockFound.Text = "Stock selected: " + sw.stock.name + " " + sw.stock.type + " " + sw.stock.colour + " " + sw.stock.size;
                                        break;
                                    }
                                }
                                found = true;
                                break;
                            }
                        }
                        if (found)
                        {
                            break;
                        }
                    }

                }
                // A failed search leaves the previous selection and label unchanged.
                if (!found)
                    MessageBox.Show("Not found!");
            }
        }

    }
}
