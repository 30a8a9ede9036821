/*
 * Dialog that reads one amount from a text box as a double and hands it to the OrderStock given at
 * construction. Cancel only sets DialogResult, so the owner is never called on that path.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RaldeVik.Orders
{
    // The cartage paid on a stock order line, given to OrderStock.setcartage.
    public class SetCartage : Form
    {
        OrderStock owner;

        public SetCartage(OrderStock owner)
        {
            InitializeComponent();
            this.owner = owner;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            double amount = 0;
            // Text that does not parse returns here: the dialog stays open and the owner receives
            // nothing.
            if (!double.TryParse(tbAmount.Text, out amount))
                return;
            owner.setcartage(amount);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.tbAmount = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Text = "Cartage (R):";
            // 
            // tbAmount
            // 
            this.tbAmount.Location = new Point(130, 12);
            this.tbAmount.Size = new Size(120, 20);
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(94, 42);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(175, 42);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // SetCartage
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(262, 77);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbAmount);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Set cartage";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label1;
        private TextBox tbAmount;
        private Button btnOK;
        private Button btnCancel;
    }
}
