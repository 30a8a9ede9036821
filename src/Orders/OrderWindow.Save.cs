/*
 * Handles the order form's events for choosing stock from two tree views, finding a typed stock
 * code, keeping the list of builders, adding timestamped comments, recording payments and saving
 * the order. Payment and save both work on the shared `order` field and read their figures back
 * from labels on the form, so those labels must hold numeric text before either runs. Saving
 * copies the controls into the order and pushes contact changes to the linked client. It keeps
 * paid or invoiced flags and payment totals already stored in the database, then persists the
 * order and its line items and rebuilds the cached entries for the order and its jobs. A payment
 * is saved as its own record, raises the on-screen paid totals, and then hands over to
 * createReportRec and dothebalance.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaldeVik.Qservice;
using RaldeVik.Cache;
using RaldeVik.Common;
using Excel = Microsoft.Office.Interop.Excel;
using System.Net.Mail;
using System.Collections;
using System.Data.OleDb;

namespace RaldeVik.Orders
{
    public partial class OrderWindow : Form
    {
                /// <summary>
                /// Only nodes at Level 1 are matched, and top-level nodes are ignored. The node's
                /// Name is compared with the stock_code of each cached stock entry. The first match
                /// becomes stockSelected, fills the search box, sets stockType to 2 and is
                /// described in the label. Any exception during the lookup ends it silently.
                /// </summary>
                private void treeView2_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (treeView2.SelectedNode.Level == 1)
            {
                try
                {
                    foreach (StockWrapper x in RaldeVikCache.getCache().RaldeVikWrapper.Stock.Values)
                    {
                        if (x.stock.stock_code == treeView2.SelectedNode.Name)
                        {
                            stockSelected = x.stock;
                            tb_search_code.Text = x.stock.stock_code;
                            stockType = 2;
                            lblStockSelected.Text = "Stock selected: " + x.stock.name + " " + x.stock.type + " " + x.stock.colour + " " + x.stock.size;
                            break;
                        }
                    }
                }
                catch
                { }
            }
        }
                        /// <summary>
                        /// Only Return triggers a search. It compares the child nodes (second level
                        /// only) of treeView1, then of treeView2, against the typed text, and it
                        /// selects and focuses the first hit. The cached stock with that code
                        /// becomes stockSelected. A treeView1 hit also updates lblStockSelected. A
                        /// treeView2 hit sets only stockSelected in this method, and neither path
                        /// sets stockType.
                        /// </summary>
                        private void tb_search_code_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The inner break leaves only the child loop, so this flag is what stops the outer
                // loop at the check below.
                bool found = false;
                foreach (TreeNode n in treeView1.Nodes)
                {
                    foreach (TreeNode nn in n.Nodes)
                    {
                        if (nn.Name == tb_search_code.Text)
                        {
                            treeView1.Focus();
                            treeView1.SelectedNode = nn;
                            foreach (StockWrapper x in RaldeVikCache.getCache().RaldeVikWrapper.Stock.Values)
                            {
                                if (x.stock.stock_code == nn.Name)
                                {
                                    stockSelected = x.stock;
                                    lblStockSelected.Text = "Stock selected: " + x.stock.name + " " + x.stock.type + " " + x.stock.colour + " " + x.stock.size;
                                    break;
                                }
                            }
                            found = true;
                            break;
                        }

                    }
                    if (found) { break; }
                }

                // treeView2 is searched only when treeView1 had no match, so a code present in
                // both trees resolves to treeView1.
                if (!found)
                {
                    foreach (TreeNode n in treeView2.Nodes)
                    {
                        foreach (TreeNode nn in n.Nodes)
                        {
                            if (nn.Name == tb_search_code.Text)
                            {
                                treeView2.Focus();
                                treeView2.SelectedNode = nn;
                                foreach (StockWrapper x in RaldeVikCache.getCache().RaldeVikWrapper.Stock.Values)
                                {
                                    if (x.stock.stock_code == nn.Name)
                                    {
                                        stockSelected = x.stock;
                                        break;
                                    }
                                }
                                found = true;
                                break;
                            }

                        }
                        if (found) { break; }
                    }
                }

                // Shown only when neither tree has a node with that Name. A node whose code has no
                // cached stock entry still counts as found.
                if (!found)
                    MessageBox.Show("Not found!");

            }
        }
                /// <summary>
                /// Looks up the selected combo item's id in the cached Employees table and adds a
                /// row showing the employee's name. The Employee object goes into the row's Tag,
                /// and saveOrder later reads each Tag to build the builders string. Choosing the
                /// same builder twice adds a second row.
                /// </summary>
                private void btn_addBuilder_Click(object sender, EventArgs e)
        {
            ComboBoxItem cb = (ComboBoxItem)cb_builders.SelectedItem;

            // With nothing selected in the combo, the list is left unchanged.
            if (cb != null)
            {
                EmployeeWrapper ew = (EmployeeWrapper) RaldeVikCache.getCache().RaldeVikWrapper.Employees[cb.id];
                ListViewItem lvi = new ListViewItem(ew.employee.employee_name);

                lvi.Tag = ew.employee;
                listView1.Items.Add(lvi);
            }
        }
                /// <summary>
                /// New comments go on top. The text, a yyyy-MM-dd HH:mm stamp and the logged-in
                /// employee's name are placed before the existing rtbActualComments text, which
                /// saveOrder stores as actual_comments. Empty text adds nothing, and the input box
                /// is cleared either way.
                /// </summary>
                private void btn_add_comment_Click(object sender, EventArgs e)
        {

            if (tb_comment.Text != "")
                rtbActualComments.Text = tb_comment.Text + " : " + DateTime.Now.ToString("yyyy-MM-dd HH:mm") + " - (" + RaldeVikCache.getCache().employee.employee_name + " )" + Environment.NewLine + rtbActualComments.Text;
            
            tb_comment.Text = "";
        }
        private void btn_pay_Click(object sender, EventArgs e)
        {
            // An order that has never been saved (id 0) cannot take payments.
            if (order.id == 0)
                return;

            if (RaldeVikCache.getCache().employee.can_make_payments == 0)
            {
                MessageBox.Show("You do not have permission to use this");
                return;
            }


            
                // The sign of this amount picks the path below: positive amounts settle the
                // deposit checkbox, and zero or negative amounts need the admin dialog.
                double payment2 = Convert.ToDouble(nud_Payment.Value);

                if (payment2 > 0)
                {
                    if (Convert.ToDouble(lblTotalPaid.Text) == 0)
                        cbDeposit.Checked = true;
                    else
                        cbDeposit.Checked = false;
                }
                else
                {
                    // Cancelling the dialog aborts before anything changes. OK sets adminPayement,
                    // which later makes saveOrder keep the on-screen payment_due and payment_made
                    // instead of the stored ones.
                    AdminPassword ap = new AdminPassword();

                    DialogResult dr = ap.ShowDialog();
                    if (dr == DialogResult.OK)
                    {
                        adminPayement = true;
                    }
                    else
                    {
                        return;
                    }
                }
 

            // The deposit label is read here before it is raised just below, and the later update
            // at the end starts from this earlier value. For example, with deposit 0 and a payment
            // of 500, both updates write 500.
            double deposit = Convert.ToDouble(lblDepositPaid.Text);
            if (order != null)
            {
                if (cbDeposit.Checked)
                {
                    double depopay = Convert.ToDouble(lblDepositPaid.Text);
                    lblDepositPaid.Text = (payment2 + depopay).ToString();
                }
            }

            // A zero amount stops here with nothing saved, though adminPayement may already be
            // set. A negative amount continues and is stored as a payment.
            if (payment2 == 0)
                return;

            // The payment record carries the current timestamp, the order id, the order's contract
            // price, the employee's name and the amount. The record returned by save is what
            // createReportRec receives.
            Payments pys = new Payments();

            pys.date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            pys.jobcard = order.id;
            pys.contract = order.contract_price;
            pys.employee = RaldeVikCache.getCache().employee.employee_name;
            pys.amount = payment2;

            Payments pys2 = (Payments)RaldeVikCache.getCache().connect.save(pys);

            double contractprice = Convert.ToDouble(lblContractPrice.Text);

            double totalpaid = Convert.ToDouble(lblTotalPaid.Text);

            double outstanding = contractprice - totalpaid;



            // The outstanding figure uses order.contract_price plus vo.contract_price, minus all
            // paid so far. For example, 10000 + 2000 - (3000 + 1000) gives 8000.
            lblTotalPaid.Text = (totalpaid + payment2).ToString();

            lblTotalOPutstanding.Text = (order.contract_price + vo.contract_price - (totalpaid + payment2)).ToString();


            // A payment line is appended at the bottom of tb_comments, which saveOrder stores as
            // order.comment.
            tb_comments.Text += DateTime.Now.ToString("yyyy-MM-dd HH:mm") + " - (" + RaldeVikCache.getCache().employee.employee_name + " ) : Payment made: R" + payment2.ToString() + Environment.NewLine;


            nud_Payment.Value = 0;

            buttonToflash = 0;

  
            // The deposit grows only while the running total stays below order.contract_price.
            if (cbDeposit.Checked && totalpaid + payment2 < order.contract_price) 
            {
                deposit = deposit + payment2;

                lblDepositPaid.Text = (deposit).ToString();
            }

            // When label contract price minus total paid is zero or less, for example 10000 -
            // 10000, and no completion date is set yet, today is filled in. saveOrder later
            // derives the guarantee period from it.
            if (Convert.ToDouble(lblContractPrice.Text) - Convert.ToDouble(lblTotalPaid.Text) <= 0)
                if (tbCompletionDate.Text == "")
                    tbCompletionDate.Text = DateTime.Now.ToString("yyyy-MM-dd");


            // The saved payment record goes to createReportRec, and then dothebalance runs with
            // false.
            createReportRec(order, pys2);

            dothebalance(false);


        }
                        /// <summary>
                        /// Takes the Employee from the first selected row's Tag and removes the
                        /// first row whose Tag compares equal. If the same employee was added
                        /// twice, the earlier of the matching rows is the one removed.
                        /// </summary>
                        private void btn_RemoveBuilder_Click(object sender, EventArgs e)
        {
            Employee empl = null;
            if (listView1.SelectedItems.Count > 0)
            {
                empl = (Employee)listView1.SelectedItems[0].Tag;
                foreach (ListViewItem lvi in listView1.Items)
                {
                    Employee empl2 = (Employee)lvi.Tag;
                    if (empl2 == empl)
                    {
                        listView1.Items.Remove(lvi);
                        break;
                    }
                }
            }
        }
                /// <summary>
                /// Each check looks only for a minus sign in the label text. Negative profit always
                /// blocks saving. Negative commission blocks only when lblFu reads exactly "0.00"
                /// and the job is not ticked completed. Because of the else-if chain, negative
                /// override is checked only when commission has no minus sign.
                /// </summary>
                private void btn_save_Click(object sender, EventArgs e)
        {
            if (lblTotalProfit.Text.Contains("-"))
            {
                MessageBox.Show("Current order needs to be quality checked before saving\nMinus value present");
                return;
            }
            else if (lblTotalComm.Text.Contains("-"))
            {
                // This is a plain string comparison, so other renderings of zero such as "0" do
                // not match.
                if (lblFu.Text == "0.00")
                {
                    if (!cbJobCompleted.Checked)
                    {
                        MessageBox.Show("Current order needs to be quality checked before saving\nMinus value present");
                        return;
                    }

                }
            }           
            else if (lblTotalOverride.Text.Contains("-"))
            {
                MessageBox.Show("Current order needs to be quality checked before saving\nMinus value present");
                return;
            }

            // With a repairJobcard set, the form just reports Saved and closes, without calling
            // saveOrder or vo1.save.
            if (repairJobcard == null)
            {
                saveOrder();
                vo1.save();
            }
            else
            {
                MessageBox.Show("Saved");
                Close();
            }
            
        }
        private void saveOrder()
        {
            // A missing or invalid email stops saving before the order is touched.
            if (tb_email.Text == "")
            {
                MessageBox.Show("Please enter email address");
                return;
            }
            if (!RaldeVikCache.getCache().RaldeVikWrapper.IsValidEmail(tb_email.Text))
            {
                MessageBox.Show("Invalid email address");
                return;
            }

            // An order that has never been saved is marked with new_order 2.
            if (order.id == 0)
                order.new_order = 2;


            order.manual_fu = cbManualFU.Checked ? 1 : 0;

            order.approved_extra_amount = Convert.ToDouble(lblExtraPercent.Text);

            order.deleted = "no";

            order.override_amount = Convert.ToDouble(lblTotalOverride.Text);

            order.total_deductions = Convert.ToDouble(lblDeductions.Text);

            order.has_grass = cbHasGrass.Checked ? 1 : 0;

            // The lead is taken from leadSet only when the order has none yet.
            if (order.lead == 0)
                order.lead = leadSet.id;

            ComboBoxItem cb = (ComboBoxItem)cbOverRideAllocated.SelectedItem;
            if (cb != null)
            {
                order.allocated_to_employee_id = cb.id;
            }

            // For a new order, this loop runs after the combo was read, so the first cached
            // employee with is_over_ride "1" wins. For example, combo id 7 and a flagged employee
            // 3 store 3.
            if (order.id == 0)
            {
                foreach (EmployeeWrapper e1 in RaldeVikCache.getCache().RaldeVikWrapper.Employees.Values)
                {
                    if (e1.employee.is_over_ride == "1")
                    {
                        order.allocated_to_employee_id = e1.employee.id;
                        break;
                    }
                }
            }

            if (order.id == 0)
            {
                foreach (EmployeeWrapper e1 in RaldeVikCache.getCache().RaldeVikWrapper.Employees.Values)
                {
                    if (e1.employee.is_construction == "1")
                    {
                        order.construction_allocated_to = e1.employee.id;
                        break;
                    }
                }
            }



            // Construction allocation is read from the combo after the default loop, so here a
            // selected combo item wins over the flagged employee.
            ComboBoxItem cb1 = (ComboBoxItem)cbConstructionAllocated.SelectedItem;
            if (cb1 != null)
            {
                order.construction_allocated_to = cb1.id;
            }

            if (order.date_created == "")
                order.date_created = DateTime.Today.ToString("yyyy-MM-dd");

            order.total_construction = construction;
            order.total_funds = funds;

            // A seal of 1 becomes 2 when cbSeal is checked. Any other seal value is left as it is.
            if (order.seal == 1)
            {
                order.seal = cbSeal.Checked == false ? order.seal : (order.seal = 2);
            }


            order.actual_comments = rtbActualComments.Text;
            order.extra_approved =  cbApproveExtraPercent.Checked ? 1 : 0;

            order.company_metres = Convert.ToDouble(lblSalvageMetres.Text);

            order.sign_off_apporved = cbSignOffRecieved.Checked ? 1 : 0;
            order.override_paid = cbOverridePaid.Checked ? 1 : 0;
            order.construction_paid = cbConstructionPaid.Checked ? 1 : 0;
            order.funds_paid = cbFundsPaid.Checked ? 1 : 0;
            order.residential_or_commercial = cb_residential_or_commercial.Text;

            order.paving_com = Convert.ToDouble(lblPavingComm.Text);
            order.extra_com = Convert.ToDouble(lblExtraComm.Text);
            order.over_quote_com = Convert.ToDouble(lblOverQuote.Text);
            order.total_com = Convert.ToDouble(lblTotalComm.Text);

            order.salvage_metres = Convert.ToDouble(lblRepSMetres.Text);
            order.actual_metres = Convert.ToDouble(lblActualMetres.Text);
            order.difference_metres = Convert.ToDouble(lblDifference.Text);

            // The text "NaN" is stored as a discount of 0.
            if (lblDiscountGiven.Text != "NaN")
                order.discount = Convert.ToDouble(lblDiscountGiven.Text);
            else
                order.discount = 0;

            order.total_fu = Convert.ToDouble(lblFu.Text); ;

            // Payment due is contract price plus VO price, minus total paid and credit_amount. For
            // example, 10000 + 2000 - 3000 - 500 gives 8500. For existing orders, stored values
            // can replace this further down.
            order.payment_due = Convert.ToDouble(lblContractPrice.Text) + Convert.ToDouble(lblVOPrc.Text) - Convert.ToDouble(lblTotalPaid.Text) - order.credit_amount;
            order.payment_made = Convert.ToDouble(lblTotalPaid.Text);
            order.deposit = Convert.ToDouble(lblDepositPaid.Text);
            
            // If the paving total label does not parse, 0 is stored instead of failing the save.
            try
            {
                order.paving_total = Convert.ToDouble(lblPavingTotal.Text);
            }
            catch
            {
                order.paving_total = 0;
            }

            order.extra_total = Convert.ToDouble(lblExtraTotal.Text);
            order.sale_price = Convert.ToDouble(lblDSalePrice.Text);

            order.vat = Convert.ToDouble(lblVAT.Text);

            // The contract price is rebuilt from sale price plus VAT rather than read from
            // lblContractPrice. For example, 10000 + 1500 gives 11500.
            order.contract_price = order.sale_price + order.vat;

            order.loaded_by = cbAllocatedToSalesRep.Text;
            order.area_m_to_pave = tb_ovM2toPave.Text;
            order.lead_source = cb_lead_source.Text;
            // This address is replaced further down by one built from the separate address fields.
            order.address = tb_address.Text;
            order.area_to_pave = cb_area_to_pave.Text;
            order.cell_tel = tb_tel_cell.Text;

            order.comment = tb_comments.Text;

            order.complex_name = tb_complex_name.Text;
            order.first_names = tb_name.Text;
            order.home_tel = tb_tel_home.Text;
            order.home_type = cb_home_type.Text;
            order.street_number = tb_number.Text;
            order.street_name = tb_street.Text;
            order.street_type = cb_street_type.Text;
            order.suburb = cb_suburb.Text;
            order.surname = tb_surname.Text;
            order.title = cb_title.Text;
            order.town = cb_town.Text;
            order.vat_number = tb_vat_number.Text;
            order.work_tel = tb_tel_work.Text;
            order.email_address = tb_email.Text;

            order.residential_or_commercial = cb_residential_or_commercial.Text;




            // The client record is updated only when the lead's email differs from the order's. In
            // that case the linked client is filled from the form and saved. An empty lead result
            // throws at [0], and any failure in this block is swallowed so the save continues.
            try
            {
                Leads l = (Leads)RaldeVikCache.getCache().connect.retrieveAll(new Leads(), "WHERE id = " + order.lead)[0];
                if (l != null)
                {
                    if (l.email_address != order.email_address)
                    {
                        ArrayList clients = RaldeVikCache.getCache().connect.retrieveAll(new Client(), "WHERE id = " + l.client);
                        if (clients.Count > 0)
                        {
                            Client c = (Client)clients[0];
                            if (c != null)
                            {
                                c.email = order.email_address;
                                c.title = cb_title.Text;
                                c.name = tb_name.Text;
                                c.number = tb_number.Text;
                                c.address = tb_address.Text;
                                c.complex = tb_complex_name.Text;
                                c.email = tb_email.Text;
                                c.street = tb_street.Text;
                                c.surname = tb_surname.Text;
                                c.telc = tb_tel_cell.Text;
                                c.telh = tb_tel_home.Text;
                                c.telw = tb_tel_work.Text;
                                c.vat = tb_vat_number.Text;
                                c.home_type = cb_home_type.Text;
                                c.residential_commercial = cb_street_type.Text;
                                c.area = cb_suburb.Text;
                                c.suburb = cb_town.Text;
                                c.street_type = cb_residential_or_commercial.Text;
                                RaldeVikCache.getCache().connect.save(c);
                            }
                        }
                    }
                }

            }
            catch
            { }



            // The address joins number, street, complex, suburb and town with newlines, so an
            // empty part leaves a blank line.
            order.address = tb_number.Text + Environment.NewLine + tb_street.Text + Environment.NewLine + tb_complex_name.Text + Environment.NewLine + cb_suburb.Text + Environment.NewLine + cb_town.Text;

            // Each builder's id is followed by a semicolon: builders 4 and 9 give "4;9;", and an
            // empty list gives "".
            String builders = "";
            foreach (ListViewItem lvi in listView1.Items)
            {
                Employee empl = (Employee)lvi.Tag;
                builders = builders + empl.id + ";";
            }

            order.is_company = cbIsCompany.Checked ? 1: 0;
            order.company_name = tbCompanyname.Text;

            order.petrol_paid = cbPetrolPaid.Checked ? 1 : 0;
            order.builders = builders;
            order.contract_date = tbContractDate.Text;
            order.approval_date = tbApprovalDate.Text;
            order.bricks_on_site_date = tbBricksOnSite.Text;
            order.starting_date = tbStartingDate.Text;
            order.completion_date = tbCompletionDate.Text;
            order.pending_until_date = tbPendingUntil.Text;
            order.due_date = tbDueDate.Text;
            // These guarantee dates are overwritten below whenever a completion date is present.
            order.guarantee_from_date = textBox9.Text;
            order.guarantee_to_date = textBox10.Text;

            // An override percent is filled only when it is still 0. When street_type, which holds
            // cb_street_type's text, is "Residential", it comes from overide_percent truncated to
            // an int; otherwise it comes from the cached commercial rate.
            if (order.override_percent == 0)
            {
                if (order.street_type == "Residential")
                    order.override_percent = (int)order.overide_percent;
                else
                    order.override_percent = (int)RaldeVikCache.getCache().RaldeVikWrapper.profit.over_ride_commercial;
            }


            // The guarantee runs from the completion date to the same day five years later. A
            // completion date that does not parse throws here.
            if (order.completion_date.Length > 0)
            {
                DateTime newdate = Convert.ToDateTime(order.completion_date + " 00:00:00");
                newdate = newdate.AddYears(5);
                order.guarantee_from_date = order.completion_date;
                order.guarantee_to_date = newdate.ToString("yyyy-MM-dd");
            }

            order.allocated_to = cbAllocatedToSalesRep.Text;
            order.profit = Convert.ToDouble(lblTotalProfit.Text);
            // newVo marks the order as a variation order linked to JObcardVoId.
            if (newVo)
            {
                order.is_vo = 1;
                order.vo_jobcard = JObcardVoId;
            }

            if (cbBuilderInvoiced.Checked)
                order.builder_invoiced = 1;
            else
                order.builder_invoiced = 0;

            if (cbSalesRepInvoiced.Checked)
                order.sales_rep_invoiced = 1;
            else
                order.sales_rep_invoiced = 0;

            // The cancel confirmation is asked only when autobalance is off. Declining, or running
            // under autobalance, leaves deleted as "no". negativevalue is set whatever the answer.
            if (cbJobcancelled.Checked)
            {
                if (!autobalance)
                {
                    if (MessageBox.Show("Are you sure you want to delete this order?", "Cancel order", MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.Yes))
                    {
                        order.deleted = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                    }

                }
                negativevalue = true;

            }
            else
                order.deleted = "no";

            // Under autobalance a ticked completion box completes the order without asking.
            if (cbJobCompleted.Checked)
            {
                if (!autobalance)
                {
                    if (MessageBox.Show("Are you sure you want to complete this order?", "Complete Order", MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.Yes))
                    {
                        order.complete = 1;
                    }
                    else
                    {
                        order.complete = 0;
                    }
                }
                else
                {
                    order.complete = 1;
                }
            }
            else
            {
                order.complete = 0;
            }


            // For stored orders, flags already set in the database win. When any of the four flags
            // is unticked on screen, the stored row is fetched and each ticked flag, with its
            // date, is copied back, so an unticked box cannot clear it. In the query, AND binds
            // tighter than OR, so each clause stays limited to this id.
            if (order.id > 0)
            {
                if (!(order.override_paid != 0 && order.sales_rep_invoiced != 0 && order.builder_invoiced != 0 && order.petrol_paid != 0))
                {
                    ArrayList array = RaldeVikCache.getCache().connect.retrieveAll(new Jobcard(), "WHERE builder_invoiced = 1 AND id = " + order.id + " OR sales_rep_invoiced = 1 AND id = " + order.id + " OR petrol_paid = 1 AND id = " + order.id + " OR override_paid =1 AND id = " + order.id);
                    foreach (Jobcard job in array)
                    {
                        if (order.petrol_paid == 0)
                        {
                            if (job.petrol_paid == 1)
                            {
                                order.petrol_paid = job.petrol_paid;
                                order.petrol_paid_date = job.petrol_paid_date;
                            }
                        }

                        if (order.override_paid == 0)
                        {
                            if (job.override_paid == 1)
                            {
                                order.override_paid = job.override_paid;
                                order.override_paid_date = job.override_paid_date;
                            }
                        }


                        if (order.sales_rep_invoiced == 0)
                        {
                            if (job.sales_rep_invoiced == 1)
                            {
                                order.sales_rep_invoiced = job.sales_rep_invoiced;
                                order.sales_rep_paid_date = job.sales_rep_paid_date;
                            }
                        }
         
                        if (order.builder_invoiced == 0)
                        {
                            if (job.builder_invoiced == 1)
                            {
                                order.builder_invoiced = job.builder_invoiced;
                                order.builder_paid_date = job.builder_paid_date;
                            }
                        }
                    }

                }

                // The stored row is returned only when its payment figures differ from the screen.
                // Unless adminPayement is set, the lower due and the higher paid amount are kept.
                // For example, screen due 8500 against stored 8000 keeps 8000.
                ArrayList jcs = RaldeVikCache.getCache().connect.retrieveAll(new Jobcard(), "WHERE payment_made != " + order.payment_made + " AND id = " + order.id + " OR  payment_due != " + order.payment_due + " AND id = " + order.id + "");
                foreach (Jobcard job in jcs)
                {
                    if (!adminPayement)
                    {
                        if (order.payment_due > job.payment_due)
                            order.payment_due = job.payment_due;

                        if (order.payment_made < job.payment_made)
                            order.payment_made = job.payment_made;
                    }
                }


            }

            // The record returned by save supplies the id used for the jobs and cache entries
            // below.
            Jobcard jobcard = (Jobcard)RaldeVikCache.getCache().connect.save(order);

            // Removed line items are soft-deleted with a timestamp, together with their live
            // Order_Stock rows. They are then dropped from the jobs cache and from the cached
            // order's Jobs.
            foreach (Jobs j in jobsToRemove)
            {
                j.deleted = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                RaldeVikCache.getCache().connect.save(j);

                ArrayList alos = RaldeVikCache.getCache().connect.retrieveAll(new Order_Stock(), "WHERE job_id = " + j.id + " AND deleted = 'no'");
                foreach (Order_Stock os in alos)
                {
                    os.deleted = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    RaldeVikCache.getCache().connect.save(os);
                }



                RaldeVikCache.getCache().RaldeVikWrapper.Jobs.Remove(j.id);

                OrderWrapper oww = (OrderWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Orders[jobcard.id];

                if (oww != null)
                    oww.Jobs.Remove(j.id);
            }



            // Every line item is linked to the saved order and marked not deleted. Only new items
            // (id 0) are saved in this loop, and the saved copy replaces the local one so its id
            // is set.
            foreach (object j in jobs)
            {
                Jobs job = (Jobs)j;
                job.order = jobcard.id;
                job.deleted = "no";
                if (job.id == 0)
                    job = (Jobs)RaldeVikCache.getCache().connect.save(j);

                Jobs job2 = job;

                //UPDATE LINE ITEM WITH STOCK AS IS

                StockWrapper sw = (StockWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Stock[job.stock];
                // A stock_as_is snapshot of the cached stock is written only when the job has
                // none, so it keeps the stock as it was at first save.
                if (sw != null)
                {
                    ArrayList arrayasis = RaldeVikCache.getCache().connect.retrieveAll(new stock_as_is(), "WHERE job_id = " + job.id);
                    if (arrayasis.Count == 0)
                    {
                        stock_as_is o1 = RaldeVikCache.getCache().RaldeVikWrapper.returnstockasis(sw.stock);
                        o1.job_id = job.id;
                        RaldeVikCache.getCache().connect.save(o1);
                    }
                }


                // Jobs already in the cache are left as they are; only missing ones are added.
                JobsWrapper onBoardJob = (JobsWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Jobs[job2.id];
                if (onBoardJob == null)
                {
                    JobsWrapper item = new JobsWrapper(job2);
                    RaldeVikCache.getCache().RaldeVikWrapper.Jobs.Add(job2.id, item);
                }
            }
            OrderWrapper ow = (OrderWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Orders[jobcard.id];

            // An existing cache entry is replaced by a fresh wrapper built from the saved record,
            // with removed line items taken out. The break after Remove ends the enumeration,
            // because changing a standard .NET collection invalidates its enumerator.
            if (ow == null)
            {
                OrderWrapper item = new OrderWrapper(jobcard, null);
                RaldeVikCache.getCache().RaldeVikWrapper.Orders.Add(jobcard.id, item);
            }
            else
            {
                OrderWrapper oNew = new OrderWrapper(jobcard, null);

                RaldeVikCache.getCache().RaldeVikWrapper.Orders.Remove(jobcard.id);

                //UPDATE THAT THE LINE ITEMS REMOVE
                foreach (Jobs job5 in jobsToRemove)
                {

                    foreach (JobsWrapper jw2 in oNew.Jobs.Values)
                    {
                        if (jw2.job.id == job5.id)
                        {
                            oNew.Jobs.Remove(job5.id);
                            break;
                        }

                    }

                }

                RaldeVikCache.getCache().RaldeVikWrapper.Orders.Add(jobcard.id, oNew);
            }

            // The parent grid is refreshed only for orders that are not new.
            if (!newOrder)
            {
                if (orderForm != null)
                    orderForm.refreshGrid();
            }

            // Ticked payment flags are locked for employees without can_untick_payments.
            if (order.petrol_paid == 1 && RaldeVikCache.getCache().employee.can_untick_payments == 0)
                cbPetrolPaid.Enabled = false;

            if (order.override_paid == 1 && RaldeVikCache.getCache().employee.can_untick_payments == 0)
                cbOverridePaid.Enabled = false;

            if (order.builder_invoiced == 1 && RaldeVikCache.getCache().employee.can_untick_payments == 0)
                cbBuilderInvoiced.Enabled = false;

            if (order.sales_rep_invoiced == 1 && RaldeVikCache.getCache().employee.can_untick_payments == 0)
                cbSalesRepInvoiced.Enabled = false;


            orderWrapperPreCached = (OrderWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Orders[order.id];


            btn_save.Enabled = false;


            DialogResult = DialogResult.OK;

            // The Saved message is skipped under autobalance, so automatic saves stay silent.
            if (!autobalance)
            {
                MessageBox.Show("Saved");
            }
            

        }
    }
}
