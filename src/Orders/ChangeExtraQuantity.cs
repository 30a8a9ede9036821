/*
 * Fills the fields from an Order_Stock line, preferring the new values where they are set. On Save
 * it hands all five values to the owner in one call. The form writes nothing to storage itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RaldeVik.Qservice;

namespace RaldeVik.Orders
{
    // A new supplier name, e-mail, price and quantity for an extra, given to OrderStock.setNewExtraInfo.
    public class ChangeExtraQuantity : Form
    {
        OrderStock owner;

        public ChangeExtraQuantity(OrderStock owner, Order_Stock os)
        {
            InitializeComponent();
            this.owner = owner;
            tbName.Text = os.new_name;
            tbEmail.Text = os.new_email;
            // A new price or quantity of zero or less counts as unset, so the original is shown
            // instead. For example, extra_new_price 0 with price 120 shows 120.
            tbPrice.Text = (os.extra_new_price > 0 ? os.extra_new_price : os.price).ToString();
            tbQuantity.Text = (os.extra_new_quantity > 0 ? os.extra_new_quantity : os.quantity).ToString();
            // The flag is an int: only 1 ticks the box, and the box goes back as 1 or 0.
            cbPerThousand.Checked = os.is_new_per_thousand == 1;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            double price = 0, quantity = 0;
            // Both numbers must parse, or nothing is passed on and the dialog stays open. Name and
            // e-mail are not checked.
            if (!double.TryParse(tbPrice.Text, out price) || !double.TryParse(tbQuantity.Text, out quantity))
                return;
            owner.setNewExtraInfo(tbName.Text, tbEmail.Text, price, quantity, cbPerThousand.Checked ? 1 : 0);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.tbName = new TextBox();
            this.tbEmail = new TextBox();
            this.tbPrice = new TextBox();
            this.tbQuantity = new TextBox();
            this.cbPerThousand = new CheckBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Text = "Supplier name:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 41);
            this.label2.Text = "E-mail:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 67);
            this.label3.Text = "Price (R):";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 93);
            this.label4.Text = "Quantity:";
            // 
            // tbName
            // 
            this.tbName.Location = new Point(110, 12);
            this.tbName.Size = new Size(220, 20);
            // 
            // tbEmail
            // 
            this.tbEmail.Location = new Point(110, 38);
            this.tbEmail.Size = new Size(220, 20);
            // 
            // tbPrice
            // 
            this.tbPrice.Location = new Point(110, 64);
            this.tbPrice.Size = new Size(100, 20);
            // 
            // tbQuantity
            // 
            this.tbQuantity.Location = new Point(110, 90);
            this.tbQuantity.Size = new Size(100, 20);
            // 
            // cbPerThousand
            // 
            this.cbPerThousand.AutoSize = true;
            this.cbPerThousand.Location = new Point(110, 116);
            this.cbPerThousand.Text = "Per 1000 bricks";
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(174, 142);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "Save";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(255, 142);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // ChangeExtraQuantity
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(342, 177);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.tbEmail);
            this.Controls.Add(this.tbPrice);
            this.Controls.Add(this.tbQuantity);
            this.Controls.Add(this.cbPerThousand);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Change extra";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private TextBox tbName;
        private TextBox tbEmail;
        private TextBox tbPrice;
        private TextBox tbQuantity;
        private CheckBox cbPerThousand;
        private Button btnOK;
        private Button btnCancel;
    }
}
