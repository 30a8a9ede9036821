/*
 * Extends the DateRange dialog with a By completion date checkbox. OK passes both picked days as
 * yyyy-MM-dd text and the checkbox as 1 or 0 to the owner's searchByDate, then lets the base close
 * the dialog with OK.
 */
using System;
using System.Windows.Forms;

namespace RaldeVik.Orders
{
    // Orders created (or completed) between two dates, shown by OrdersMain.searchByDate.
    public class SortOrdersByDate : RaldeVik.Reports.DateRange
    {
        OrdersMain owner;

        public SortOrdersByDate(OrdersMain owner)
        {
            InitializeComponent();
            this.owner = owner;
        }

        protected override void btnOK_Click(object sender, EventArgs e)
        {
            owner.searchByDate(dtpFrom.Value.ToString("yyyy-MM-dd"), dtpTo.Value.ToString("yyyy-MM-dd"), cbCompleted.Checked ? 1 : 0);
            base.btnOK_Click(sender, e);
        }

        private void InitializeComponent()
        {
            this.cbCompleted = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // cbCompleted
            // 
            this.cbCompleted.AutoSize = true;
            this.cbCompleted.Location = new System.Drawing.Point(12, 74);
            this.cbCompleted.Text = "By completion date";
            // 
            // SortOrdersByDate
            // 
            this.Controls.Add(this.cbCompleted);
            this.Text = "Sort by date";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox cbCompleted;
    }
}
