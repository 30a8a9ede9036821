/*
 * Handles the order window's variation order (VO) button, its password-gated credit note editor
 * and its grass checkbox, and runs automatic completion of an order. The credit note handler and
 * autoComplete both call dothebalance before checking amounts that decide completion. autoComplete
 * ticks sign-off, balances and marks the job completed unless negativevalue is set. It then saves
 * the order and vo1, but only when repairJobcard is null.
 */
using System;

namespace RaldeVik.Orders
{
    public partial class OrderWindow
    {
        private void btnViewVO_Click(object sender, System.EventArgs e)
        {
            // Finds jobcards flagged as VO whose vo_jobcard column holds this order's id.
            System.Collections.ArrayList voJobcard =  RaldeVik.Cache.RaldeVikCache.getCache().connect.retrieveAll(new RaldeVik.Qservice.Jobcard(), "WHERE is_vo = 1 and vo_jobcard = " + order.id.ToString());
            // With a VO quantity on the order, the button only hides panel28 and opens no window.
            if (order.vo_quantity > 0)
            {
                panel28.Visible = false;
            }
            else
            {
                // The order's vo_price is reset to 0 whenever a VO window is about to be shown.
                order.vo_price = 0;
                if (voJobcard.Count > 0)
                {
                    // Only the first matching VO jobcard is opened, even if the query returned
                    // several.
                    RaldeVik.Qservice.Jobcard tempOrder = (RaldeVik.Qservice.Jobcard)voJobcard[0];
                    OrderWindow newOrder = new OrderWindow(tempOrder, null, 0, null, false, 0);
                    newOrder.ShowDialog();
                }
                else
                {
                    // With no VO yet, a new window is built with the true flag and this order's
                    // id, filled from this order's lead, given the same order form and shown
                    // modally.
                    OrderWindow newOrder = new OrderWindow(null, null, 0, null, true, order.id);
                    System.Collections.ArrayList leadcard = RaldeVik.Cache.RaldeVikCache.getCache().connect.retrieveAll(new RaldeVik.Qservice.Leads(), "WHERE id = " + order.lead.ToString());
                    newOrder.populateFromlead((RaldeVik.Qservice.Leads)leadcard[0]);
                    newOrder.setOrderForm(orderForm);                    
                    newOrder.ShowDialog();
                }
            }
        }

        private void btnCreditNiote_Click(object sender, System.EventArgs e)
        {
            // The credit note editor opens only after the admin password dialog returns OK.
            RaldeVik.Common.AdminPassword ap = new RaldeVik.Common.AdminPassword();
            System.Windows.Forms.DialogResult dap = ap.ShowDialog();
            if (dap == System.Windows.Forms.DialogResult.OK)
            {
                CreditNote cn = new CreditNote(order.credit_amount, order.credit_note_comment, order.credit_note, order.id);
                System.Windows.Forms.DialogResult dr = cn.ShowDialog();
                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    // The saved note's id, amount and comment are copied onto the order so the
                    // balance below includes the credit.
                    order.credit_note = cn.nt.id;
                    order.credit_amount = cn.nt.amount;
                    order.credit_note_comment = cn.nt.note;
                    lblCredit.Text = cn.nt.amount.ToString();
                    richTextBox1.Text = order.credit_note_comment;
                    dothebalance(false);
                    // A completion date is filled in only when none exists and the recalculated
                    // outstanding amount is zero or less, e.g. a credit equal to the remaining
                    // due.
                    if (order.completion_date.Length == 0)
                    {
                        if (order.amount_outstanding <= 0)
                            tbCompletionDate.Text = System.DateTime.Now.ToString("yyyy-MM-dd");
                    }

                }
            }
        }

        private void cbHasGrass_CheckedChanged(object sender, System.EventArgs e)
        {
            if (cbHasGrass.Checked)
                pnlGrass.BackColor = System.Drawing.Color.ForestGreen;
            else
                pnlGrass.BackColor = System.Drawing.Color.Transparent;
        }

        public void autoComplete()
        {
            autobalance = true;            
            cbSignOffRecieved.Checked = true;
            autobalance = true;
            if (System.DateTime.Now.Year == 2019 && System.DateTime.Now.Month == 2 && System.DateTime.Now.Day == 26)
            {
                nudContractPrice.Visible = false;
                // Strips VAT from the contract price: with VAT 15 a price of 1150 gives 1150 / 115
                // × 100 = 1000, and with VAT 14 the divisor is 114.
                double value = ((Convert.ToDouble(lblContractPrice.Text) / ((RaldeVik.Cache.RaldeVikCache.getCache().RaldeVikWrapper.returnVAT(order) == 14) ? 114 : 115)) * 100d);
                value = Math.Round(value, 2, MidpointRounding.AwayFromZero);
                // payment_due becomes the contract price minus the previous payment_due minus the
                // credit amount.
                order.payment_due = (Convert.ToDouble(lblContractPrice.Text) - order.payment_due) - order.credit_amount;
                lblDSalePrice.Text = RaldeVik.Cache.RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(value.ToString());
                lblVAT.Text = Convert.ToDouble((Convert.ToDouble(lblContractPrice.Text) - Convert.ToDouble(lblDSalePrice.Text))).ToString();
                lblContractPrice.Text = RaldeVik.Cache.RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(Convert.ToDouble(lblContractPrice.Text).ToString());
            }
            dothebalance(true);
            // negativevalue is read after the balance call, and the job is only marked completed
            // when it is false.
            if(!negativevalue)
                cbJobCompleted.Checked = true;
            if (repairJobcard == null)
            {
                saveOrder();
                vo1.save();
            }
            
        }

        /// <summary>
        /// Disposes the designer components before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
