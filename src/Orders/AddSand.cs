/*
 * Lists the suppliers from the cache wrapper, reads a load count and a price per load, and builds
 * a Sand record for the job card, which it saves through the cache's connection. Bad input leaves
 * the dialog open. After a save, ShowDialog returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RaldeVik.Cache;
using RaldeVik.Qservice;

namespace RaldeVik.Orders
{
    // Adds a sand order (supplier, loads, price per load) to a job card.
    public class AddSand : Form
    {
        Jobcard order;

        public AddSand(Jobcard order)
        {
            InitializeComponent();
            this.order = order;
            cbSupplier.Items.AddRange(RaldeVikCache.getCache().RaldeVikWrapper.getAllSuppliersCB());
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ComboBoxItem supplier = (ComboBoxItem)cbSupplier.SelectedItem;
            double load = 0, price = 0;
            // If no supplier is picked or either number fails to parse, it returns without
            // closing, so the user can correct the fields.
            if (supplier == null || !double.TryParse(tbLoad.Text, out load) || !double.TryParse(tbPrice.Text, out price))
                return;
            Sand sand = new Sand();
            sand.jobcard = order.id;
            sand.supplier = supplier.id;
            sand.load = load;
            sand.price = price;
            // The price is treated as a VAT percentage mark-up. For example, R500 with 15 from
            // returnVAT gives 500 * 115 / 100 = R575.
            sand.price_inc_vat = price * (100 + RaldeVikCache.getCache().RaldeVikWrapper.returnVAT(order)) / 100;
            // A new record starts as unprinted and not deleted.
            sand.printed = 0;
            sand.deleted = "no";
            RaldeVikCache.getCache().connect.save(sand);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.cbSupplier = new ComboBox();
            this.tbLoad = new TextBox();
            this.tbPrice = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Text = "Supplier:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 42);
            this.label2.Text = "Loads:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 68);
            this.label3.Text = "Price per load (R):";
            // 
            // cbSupplier
            // 
            this.cbSupplier.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSupplier.Location = new Point(120, 12);
            this.cbSupplier.Size = new Size(210, 21);
            // 
            // tbLoad
            // 
            this.tbLoad.Location = new Point(120, 39);
            this.tbLoad.Size = new Size(100, 20);
            // 
            // tbPrice
            // 
            this.tbPrice.Location = new Point(120, 65);
            this.tbPrice.Size = new Size(100, 20);
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(174, 95);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "Add";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(255, 95);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // AddSand
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(342, 130);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbSupplier);
            this.Controls.Add(this.tbLoad);
            this.Controls.Add(this.tbPrice);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Add sand";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label1;
        private Label label2;
        private Label label3;
        private ComboBox cbSupplier;
        private TextBox tbLoad;
        private TextBox tbPrice;
        private Button btnOK;
        private Button btnCancel;
    }
}
