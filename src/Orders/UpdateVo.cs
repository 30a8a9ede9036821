/*
 * Edits one Vo_Job line's code, quantity and price in place, then gives the changed job to
 * VO.alterJob when OK is pressed. The constructor copies the job into the controls, and OK copies
 * them back, converting between the job's double fields and the controls' decimals. Cancel leaves
 * the job untouched.
 */
using System;
using System.Windows.Forms;
using RaldeVik.Qservice;

namespace RaldeVik.Orders
{
    public partial class UpdateVo : Form
    {
        private VO vo;
        private Vo_Job job;

        public UpdateVo(VO vo, Vo_Job job)
        {
            InitializeComponent();
            this.vo = vo;
            this.job = job;
            tbCode.Text = job.stock_code;
            decimal quantity = (decimal)job.quantity;
            // The spinner range is widened to include the stored value before Value is set,
            // because a Value outside Minimum..Maximum throws. For example, a quantity of
            // 2,000,000 raises Maximum from 1,000,000.
            nudQuantity.Minimum = Math.Min(nudQuantity.Minimum, quantity);
            nudQuantity.Maximum = Math.Max(nudQuantity.Maximum, quantity);
            nudQuantity.Value = quantity;
            decimal price = (decimal)job.price;
            nudPrice.Minimum = Math.Min(nudPrice.Minimum, price);
            nudPrice.Maximum = Math.Max(nudPrice.Maximum, price);
            nudPrice.Value = price;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The caller's own job object is changed here, before alterJob is called.
            job.stock_code = tbCode.Text;
            job.quantity = (double)nudQuantity.Value;
            job.price = (double)nudPrice.Value;
            vo.alterJob(job);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblCode = new System.Windows.Forms.Label();
            this.tbCode = new System.Windows.Forms.TextBox();
            this.lblQuantity = new System.Windows.Forms.Label();
            this.nudQuantity = new System.Windows.Forms.NumericUpDown();
            this.lblPrice = new System.Windows.Forms.Label();
            this.nudPrice = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(12, 15);
            this.lblCode.Size = new System.Drawing.Size(70, 20);
            this.lblCode.Text = "Description";
            // 
            // tbCode
            // 
            this.tbCode.Location = new System.Drawing.Point(90, 12);
            this.tbCode.Size = new System.Drawing.Size(180, 20);
            // 
            // lblQuantity
            // 
            this.lblQuantity.Location = new System.Drawing.Point(12, 41);
            this.lblQuantity.Size = new System.Drawing.Size(70, 20);
            this.lblQuantity.Text = "Quantity";
            // 
            // nudQuantity
            // 
            this.nudQuantity.DecimalPlaces = 2;
            this.nudQuantity.Location = new System.Drawing.Point(90, 38);
            this.nudQuantity.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.nudQuantity.Size = new System.Drawing.Size(180, 20);
            // 
            // lblPrice
            // 
            this.lblPrice.Location = new System.Drawing.Point(12, 67);
            this.lblPrice.Size = new System.Drawing.Size(70, 20);
            this.lblPrice.Text = "Price";
            // 
            // nudPrice
            // 
            this.nudPrice.DecimalPlaces = 2;
            this.nudPrice.Location = new System.Drawing.Point(90, 64);
            this.nudPrice.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.nudPrice.Size = new System.Drawing.Size(180, 20);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(114, 92);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(195, 92);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // UpdateVo
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(284, 127);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.tbCode);
            this.Controls.Add(this.lblQuantity);
            this.Controls.Add(this.nudQuantity);
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.nudPrice);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Update VO line";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.TextBox tbCode;
        private System.Windows.Forms.Label lblQuantity;
        private System.Windows.Forms.NumericUpDown nudQuantity;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.NumericUpDown nudPrice;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
