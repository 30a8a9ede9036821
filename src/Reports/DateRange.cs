/*
 * Base dialog for picking two days. From and To return the picked dates with the time cut off. OK,
 * which subclasses override and then call, closes with OK, and Cancel or Escape closes with
 * Cancel. The pickers are protected so subclasses format the dates themselves; a From later than
 * To is passed on as picked.
 */
using System;
using System.Windows.Forms;

namespace RaldeVik.Reports
{
    // Asks for the From and To dates of a report.
    public class DateRange : Form
    {
        public DateRange()
        {
            InitializeComponent();
        }

        public DateTime From
        {
            get { return dtpFrom.Value.Date; }
        }

        public DateTime To
        {
            get { return dtpTo.Value.Date; }
        }

        protected virtual void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblFrom = new System.Windows.Forms.Label();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblFrom
            // 
            this.lblFrom.Location = new System.Drawing.Point(12, 15);
            this.lblFrom.Size = new System.Drawing.Size(40, 20);
            this.lblFrom.Text = "From";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Location = new System.Drawing.Point(60, 12);
            this.dtpFrom.Size = new System.Drawing.Size(240, 20);
            // 
            // lblTo
            // 
            this.lblTo.Location = new System.Drawing.Point(12, 41);
            this.lblTo.Size = new System.Drawing.Size(40, 20);
            this.lblTo.Text = "To";
            // 
            // dtpTo
            // 
            this.dtpTo.Location = new System.Drawing.Point(60, 38);
            this.dtpTo.Size = new System.Drawing.Size(240, 20);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(144, 70);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(225, 70);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // DateRange
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(314, 105);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.dtpFrom);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.dtpTo);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dates";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblFrom;
        protected System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.Label lblTo;
        protected System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
