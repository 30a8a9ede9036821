/*
 * Changes the price of every cached stock item of the chosen supplier by the entered percentage.
 * It recomputes the brick and wastage amounts, saves each item, passes it to the price calculator
 * and then closes.
 */
using System;
using System.Windows.Forms;
using RaldeVik.Cache;
using RaldeVik.Orders;
using RaldeVik.Qservice;

namespace RaldeVik.Construction
{
    // Change supplier price: every stock item of the supplier goes up (or down) by a percentage.
    public class AlterStock : Form
    {
        StockCalculations calculate = new StockCalculations();
        ConstructionPriceCalculator priceCalc = new ConstructionPriceCalculator();

        public AlterStock()
        {
            InitializeComponent();
            cb_supplier.Items.AddRange(RaldeVikCache.getCache().RaldeVikWrapper.getSuppliersCB());
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            ComboBoxItem supplierItem = (ComboBoxItem)cb_supplier.SelectedItem;
            // Without a supplier the message is shown and the dialog stays open, with nothing
            // changed.
            if (supplierItem == null)
            {
                MessageBox.Show("Please select a supplier");
                return;
            }
            // A percentage of 10 gives a factor of 1.1, and -20 gives 0.8.
            double factor = 1 + (double)nud_percent.Value / 100;
            foreach (StockWrapper stockWrap in RaldeVikCache.getCache().RaldeVikWrapper.Stock.Values)
            {
                Stock stock = stockWrap.stock;
                if (stock.supplier != supplierItem.id)
                    continue;
                // Rounded to two decimals, so 500 at 10% becomes 550.
                stock.price_per_1000_bricks = Math.Round(stock.price_per_1000_bricks * factor, 2);
                // Unless the item is priced per m2, the brick amount is rebuilt from the new price
                // per thousand: 550 / 1000 × 50 bricks per m2 = 27.5, formatted and parsed back.
                // Items priced per m2 scale their existing amount by the factor instead.
                if (stock.brick_price_type != "Per m2")
                    stock.rands_brick = Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((calculate.getpricePerBrick(stock.price_per_1000_bricks) * stock.bricks_per_square_metre).ToString()));
                else
                    stock.rands_brick = Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((stock.rands_brick * factor).ToString()));
                // Uses the rands_brick value just computed, so it must come after that step: 5%
                // wastage on 27.5 gives 1.375 before formatting.
                stock.rands_wastage_amount_in_rands = Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(calculate.GetWastageAmountRands(stock.wastage, stock.rands_brick).ToString()));
                stock.date_changed = DateTime.Now.ToString("dd MMM yyyy");
                stock.last_updated = DateTime.Now.ToString("yyyy-MM-dd HH");
                RaldeVikCache.getCache().connect.save(stock);
                priceCalc.returnObjectsToGridForStock(stock);
            }
            Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.cb_supplier = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.nud_percent = new System.Windows.Forms.NumericUpDown();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nud_percent)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.Text = "Supplier:";
            // 
            // cb_supplier
            // 
            this.cb_supplier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_supplier.Location = new System.Drawing.Point(118, 12);
            this.cb_supplier.Name = "cb_supplier";
            this.cb_supplier.Size = new System.Drawing.Size(200, 21);
            this.cb_supplier.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 20);
            this.label2.Text = "Price change %:";
            // 
            // nud_percent
            // 
            this.nud_percent.DecimalPlaces = 2;
            this.nud_percent.Location = new System.Drawing.Point(118, 40);
            this.nud_percent.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.nud_percent.Name = "nud_percent";
            this.nud_percent.Size = new System.Drawing.Size(80, 20);
            this.nud_percent.TabIndex = 1;
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(162, 75);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 23);
            this.btn_ok.TabIndex = 2;
            this.btn_ok.Text = "OK";
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Location = new System.Drawing.Point(243, 75);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_cancel.TabIndex = 3;
            this.btn_cancel.Text = "Cancel";
            // 
            // AlterStock
            // 
            this.AcceptButton = this.btn_ok;
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new System.Drawing.Size(334, 110);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cb_supplier);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nud_percent);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "AlterStock";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Change supplier price";
            ((System.ComponentModel.ISupportInitialize)(this.nud_percent)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cb_supplier;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nud_percent;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;
    }
}
