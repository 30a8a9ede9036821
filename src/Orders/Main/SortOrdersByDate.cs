using System;
using System.Drawing;
using System.Windows.Forms;

namespace RaldeVik.Orders
{
    // Orders created (or completed) between two dates, shown by OrdersMain.searchByDate.
    public class SortOrdersByDate : Form
    {
        OrdersMain owner;

        public SortOrdersByDate(OrdersMain owner)
        {
            InitializeComponent();
            this.owner = owner;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            owner.searchByDate(dtpFrom.Value.ToString("yyyy-MM-dd"), dtpTo.Value.ToString("yyyy-MM-dd"), cbCompleted.Checked ? 1 : 0);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.dtpFrom = new DateTimePicker();
            this.dtpTo = new DateTimePicker();
            this.cbCompleted = new CheckBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Text = "From:";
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
            this.dtpFrom.Location = new Point(80, 12);
            this.dtpFrom.Size = new Size(150, 20);
            // 
            // dtpTo
            // 
            this.dtpTo.Format = DateTimePickerFormat.Short;
            this.dtpTo.Location = new Point(80, 38);
            this.dtpTo.Size = new Size(150, 20);
            // 
            // cbCompleted
            // 
            this.cbCompleted.AutoSize = true;
            this.cbCompleted.Location = new Point(80, 64);
            this.cbCompleted.Text = "By completion date";
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(74, 90);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(155, 90);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // SortOrdersByDate
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(242, 125);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtpFrom);
            this.Controls.Add(this.dtpTo);
            this.Controls.Add(this.cbCompleted);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Sort by date";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label1;
        private Label label2;
        private DateTimePicker dtpFrom;
        private DateTimePicker dtpTo;
        private CheckBox cbCompleted;
        private Button btnOK;
        private Button btnCancel;
    }
}
