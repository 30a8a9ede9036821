/*
 * Lists the cached stock of one supplier in a grid and, on OK, hands the selected item back to the
 * Construction form that opened it. Each column is a delegate that reads the row's Stock object.
 * Rows are set only after all columns are defined.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using RaldeVik.Cache;
using RaldeVik.Qservice;

namespace RaldeVik.Construction
{
    public class ViewAllStockForSupplier : Form
    {
        /// <summary>
        /// The caller form that receives the chosen stock item.
        /// </summary>
        private Construction construction;

        /// <summary>
        /// A discontinued value of 1 includes discontinued items. Any other value keeps only items
        /// whose discontinued field is 0.
        /// </summary>
        public ViewAllStockForSupplier(Supplier supplier, Construction construction, int discontinued)
        {
            InitializeComponent();
            this.construction = construction;
            Text = "All stock for " + supplier.supplier_name;

            grid_stock.initialize("AllStock");
            SELTEZA.Grid.SELTEZAColumnStyle col = grid_stock.addColumn("Code", 80);
            col.DelegateToDisplayString = delegate(SELTEZA.Grid.ObjectWrapper wrap) { return ((Stock)wrap.getObject()).stock_code; };
            col = grid_stock.addColumn("Type", 150);
            col.DelegateToDisplayString = delegate(SELTEZA.Grid.ObjectWrapper wrap) { return ((Stock)wrap.getObject()).type; };
            col = grid_stock.addColumn("Colour", 120);
            col.DelegateToDisplayString = delegate(SELTEZA.Grid.ObjectWrapper wrap) { return ((Stock)wrap.getObject()).colour; };
            col = grid_stock.addColumn("Size", 80);
            col.DelegateToDisplayString = delegate(SELTEZA.Grid.ObjectWrapper wrap) { return ((Stock)wrap.getObject()).size; };
            col = grid_stock.addColumn("Selling Price R", 100);
            // Shows price_at_0 formatted by returnPriceInRands.
            col.DelegateToDisplayString = delegate(SELTEZA.Grid.ObjectWrapper wrap) { return RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(((Stock)wrap.getObject()).price_at_0.ToString()); };

            ArrayList list = new ArrayList();
            foreach (StockWrapper stockWrap in RaldeVikCache.getCache().RaldeVikWrapper.Stock.Values)
            {
                // Items of other suppliers are skipped by comparing supplier ids.
                if (stockWrap.stock.supplier == supplier.id && (discontinued == 1 || stockWrap.stock.discontinued == 0))
                    list.Add(stockWrap.stock);
            }
            grid_stock.setObjects(list);
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // With no row selected, the form closes without calling back to the Construction form.
            Stock stock = (Stock)grid_stock.getSelectedObject();
            if (stock != null)
                construction.setStockFromViewAllSelected(stock);
            Close();
        }

        private void InitializeComponent()
        {
            this.grid_stock = new SELTEZA.Grid.SELTEZAGrid();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grid_stock)).BeginInit();
            this.SuspendLayout();
            // 
            // grid_stock
            // 
            this.grid_stock.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grid_stock.Location = new System.Drawing.Point(12, 12);
            this.grid_stock.Name = "grid_stock";
            this.grid_stock.Size = new System.Drawing.Size(560, 300);
            this.grid_stock.TabIndex = 0;
            // 
            // btn_ok
            // 
            this.btn_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ok.Location = new System.Drawing.Point(416, 322);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 23);
            this.btn_ok.TabIndex = 1;
            this.btn_ok.Text = "OK";
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Location = new System.Drawing.Point(497, 322);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_cancel.TabIndex = 2;
            this.btn_cancel.Text = "Cancel";
            // 
            // ViewAllStockForSupplier
            // 
            this.AcceptButton = this.btn_ok;
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new System.Drawing.Size(584, 357);
            this.Controls.Add(this.grid_stock);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.Name = "ViewAllStockForSupplier";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "All stock for supplier";
            ((System.ComponentModel.ISupportInitialize)(this.grid_stock)).EndInit();
            this.ResumeLayout(false);
        }

        private SELTEZA.Grid.SELTEZAGrid grid_stock;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;
    }
}
