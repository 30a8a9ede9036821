using System;
using System.Drawing;
using System.Windows.Forms;

namespace RaldeVik.Orders
{
    // Completed orders whose completion date lies between two dates, shown by OrdersMain.searchCompletedOrders.
    public class selectCompletedorders : Form
    {
        OrdersMain owner;

        public selectCompletedorders(OrdersMain owner)
        {
            InitializeComponent();
            this.owner = owner;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            owner.searchCompletedOrders("WHERE deleted = 'no' AND complete = 1 AND completion_date >= '" + dtpFrom.Value.ToString("yyyy-MM-dd") + "' AND completion_date <= '" + dtpTo.Value.ToString("yyyy-MM-dd") + "'");
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.dtpFrom = new DateTimePicker();
            this.dtpTo = new DateTimePicker();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Text = "Completed from:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 41);
            this.label2.Text = "To:";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Format = DateTimePickerFormat.Short;
            this.dtpFrom.Location = new Point(110, 12);
            this.dtpFrom.Size = new Size(150, 20);
            // 
            // dtpTo
            // 
            this.dtpTo.Format = DateTimePickerFormat.Short;
            this.dtpTo.Location = new Point(110, 38);
            this.dtpTo.Size = new Size(150, 20);
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(104, 68);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "Search";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(185, 68);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // selectCompletedorders
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(272, 103);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtpFrom);
            this.Controls.Add(this.dtpTo);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Search completed";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label1;
        private Label label2;
        private DateTimePicker dtpFrom;
        private DateTimePicker dtpTo;
        private Button btnOK;
        private Button btnCancel;
    }
}
