/*
 * Shows the line's quantity either as bricks or as m2, depending on perThousand, with a pricing
 * summary under it. The dialog saves nothing: on OK it only passes the parsed number back through
 * the owner.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RaldeVik.Orders
{
    // The quantity of a stock order line (bricks when priced per 1000 bricks, else m2), given to OrderStock.setExtraQuantity.
    public class BrickPriceChange : Form
    {
        OrderStock owner;

        public BrickPriceChange(bool perThousand, double bricksPerM2, double pricePer1000, double bricksInPallet, double randsBrick, double quantity, OrderStock owner)
        {
            InitializeComponent();
            this.owner = owner;
            if (perThousand)
            {
                label1.Text = "Bricks:";
                // The stored quantity is in m2, so it is shown as m2 times bricks per m2. For
                // example, 12 m2 at 50 bricks/m2 shows 600.
                tbQuantity.Text = (quantity * bricksPerM2).ToString();
                lblInfo.Text = "R" + pricePer1000 + " per 1000 bricks, " + bricksPerM2 + " bricks/m2, " + bricksInPallet + " bricks/pallet";
            }
            else
            {
                label1.Text = "Quantity (m2):";
                tbQuantity.Text = quantity.ToString();
                lblInfo.Text = "R" + randsBrick + " per m2";
            }
        }

        /// <summary>
        /// The number goes back in the unit shown, so in per-thousand mode it is bricks, not m2.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            double amount = 0;
            // If the text does not parse, it returns without closing, and the owner is not called.
            if (!double.TryParse(tbQuantity.Text, out amount))
                return;
            owner.setExtraQuantity(amount);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.tbQuantity = new TextBox();
            this.lblInfo = new Label();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            // 
            // tbQuantity
            // 
            this.tbQuantity.Location = new Point(110, 12);
            this.tbQuantity.Size = new Size(120, 20);
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new Point(12, 41);
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(174, 64);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(255, 64);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // BrickPriceChange
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(342, 99);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbQuantity);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Change quantity";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label1;
        private TextBox tbQuantity;
        private Label lblInfo;
        private Button btnOK;
        private Button btnCancel;
    }
}
