/*
 * A DateRange dialog whose OK builds the WHERE text for undeleted completed orders between the
 * picked days, gives it to the owner and closes with OK.
 */
using System;

namespace RaldeVik.Orders
{
    // Completed orders whose completion date lies between two dates, shown by OrdersMain.searchCompletedOrders.
    public class selectCompletedorders : RaldeVik.Reports.DateRange
    {
        OrdersMain owner;

        public selectCompletedorders(OrdersMain owner)
        {
            this.owner = owner;
            this.Text = "Completed orders";
        }

        protected override void btnOK_Click(object sender, EventArgs e)
        {
            // A To day before the From day gives a condition no row can meet.
            owner.searchCompletedOrders("WHERE deleted = 'no' AND complete = 1 AND completion_date >= '" + dtpFrom.Value.ToString("yyyy-MM-dd") + "' AND completion_date <= '" + dtpTo.Value.ToString("yyyy-MM-dd") + "'");
            base.btnOK_Click(sender, e);
        }
    }
}
