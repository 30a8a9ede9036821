using System;
using System.Collections;
using RaldeVik.Cache;
using RaldeVik.Qservice;

namespace RaldeVik.Orders
{
    public partial class OrderWindow
    {
        // the builder schedule of this job card: a slot chosen there sets the card's starting date
        private void btnBuilderSchedule_Click(object sender, EventArgs e)
        {
            if (order.id == 0)
                return;
            new BuilderSchedule.BuilderSchedule(order).ShowDialog();
            ArrayList found = RaldeVikCache.getCache().connect.retrieveAll(new Jobcard(), "WHERE id = " + order.id);
            order.starting_date = ((Jobcard)found[0]).starting_date;
            tbStartingDate.Text = order.starting_date;
        }
    }
}
