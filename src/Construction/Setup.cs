/*
 * Dialog that adds a supplier or a stock type from its text fields, or opens the labour rate
 * dialog. After each save it asks the shared wrapper to refresh that kind of data.
 */
using System;
using System.Windows.Forms;
using RaldeVik.Cache;
using RaldeVik.Qservice;

namespace RaldeVik.Construction
{
    // Add new: Supplier | Stock Type | Labour Rate
    public class Setup : Form
    {
        public Setup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each valid click saves a new row; nothing here stops the same name and code from being
        /// added twice.
        /// </summary>
        private void btn_add_supplier_Click(object sender, EventArgs e)
        {
            // Name and code are required, and the email may be empty.
            if (tb_supplier_name.Text == "" || tb_supplier_code.Text == "")
            {
                MessageBox.Show("Please enter the following data:\nSupplier name and code");
                return;
            }
            Supplier supplier = new Supplier();
            supplier.deleted = "no";
            supplier.supplier_name = tb_supplier_name.Text;
            supplier.supplier_code = tb_supplier_code.Text;
            supplier.email = tb_supplier_email.Text;
            // When the Extra stock supplier box is checked, supplier_id is stored as 1; otherwise
            // it is 0.
            supplier.supplier_id = cb_extra_supplier.Checked ? 1 : 0;
            RaldeVikCache.getCache().connect.save(supplier);
            // The refresh comes after the save, so the wrapper reloads once the new row exists.
            RaldeVikCache.getCache().RaldeVikWrapper.refreshSuppliers();
            // The text fields are cleared for the next entry, but the checkbox keeps its state.
            tb_supplier_name.Text = "";
            tb_supplier_code.Text = "";
            tb_supplier_email.Text = "";
        }

        private void btn_add_stock_type_Click(object sender, EventArgs e)
        {
            if (tb_stock_type.Text == "")
            {
                MessageBox.Show("Please enter the following data:\nStock type");
                return;
            }
            Stock_Type stockType = new Stock_Type();
            stockType.deleted = "no";
            stockType.name = tb_stock_type.Text;
            RaldeVikCache.getCache().connect.save(stockType);
            // Refreshed after the save, then the field is cleared.
            RaldeVikCache.getCache().RaldeVikWrapper.refreshStockTypes();
            tb_stock_type.Text = "";
        }

        private void btn_labour_rate_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the labour rate dialog closes, and labour rates are
            // refreshed however it was closed.
            NewLabourRate labourRate = new NewLabourRate();
            labourRate.ShowDialog();
            RaldeVikCache.getCache().RaldeVikWrapper.refreshLabourRates();
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_supplier_name = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_supplier_code = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_supplier_email = new System.Windows.Forms.TextBox();
            this.cb_extra_supplier = new System.Windows.Forms.CheckBox();
            this.btn_add_supplier = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tb_stock_type = new System.Windows.Forms.TextBox();
            this.btn_add_stock_type = new System.Windows.Forms.Button();
            this.btn_labour_rate = new System.Windows.Forms.Button();
            this.btn_close = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.tb_supplier_name);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.tb_supplier_code);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.tb_supplier_email);
            this.groupBox1.Controls.Add(this.cb_extra_supplier);
            this.groupBox1.Controls.Add(this.btn_add_supplier);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(360, 150);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Supplier";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 20);
            this.label1.Text = "Name:";
            // 
            // tb_supplier_name
            // 
            this.tb_supplier_name.Location = new System.Drawing.Point(95, 19);
            this.tb_supplier_name.Name = "tb_supplier_name";
            this.tb_supplier_name.Size = new System.Drawing.Size(250, 20);
            this.tb_supplier_name.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 20);
            this.label2.Text = "Code:";
            // 
            // tb_supplier_code
            // 
            this.tb_supplier_code.Location = new System.Drawing.Point(95, 45);
            this.tb_supplier_code.Name = "tb_supplier_code";
            this.tb_supplier_code.Size = new System.Drawing.Size(100, 20);
            this.tb_supplier_code.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 20);
            this.label3.Text = "Email:";
            // 
            // tb_supplier_email
            // 
            this.tb_supplier_email.Location = new System.Drawing.Point(95, 71);
            this.tb_supplier_email.Name = "tb_supplier_email";
            this.tb_supplier_email.Size = new System.Drawing.Size(250, 20);
            this.tb_supplier_email.TabIndex = 2;
            // 
            // cb_extra_supplier
            // 
            this.cb_extra_supplier.Location = new System.Drawing.Point(95, 96);
            this.cb_extra_supplier.Name = "cb_extra_supplier";
            this.cb_extra_supplier.Size = new System.Drawing.Size(200, 20);
            this.cb_extra_supplier.TabIndex = 3;
            this.cb_extra_supplier.Text = "Extra stock supplier";
            // 
            // btn_add_supplier
            // 
            this.btn_add_supplier.Location = new System.Drawing.Point(270, 119);
            this.btn_add_supplier.Name = "btn_add_supplier";
            this.btn_add_supplier.Size = new System.Drawing.Size(75, 23);
            this.btn_add_supplier.TabIndex = 4;
            this.btn_add_supplier.Text = "Add";
            this.btn_add_supplier.Click += new System.EventHandler(this.btn_add_supplier_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.tb_stock_type);
            this.groupBox2.Controls.Add(this.btn_add_stock_type);
            this.groupBox2.Location = new System.Drawing.Point(12, 170);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(360, 55);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Stock Type";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 20);
            this.label4.Text = "Name:";
            // 
            // tb_stock_type
            // 
            this.tb_stock_type.Location = new System.Drawing.Point(95, 19);
            this.tb_stock_type.Name = "tb_stock_type";
            this.tb_stock_type.Size = new System.Drawing.Size(165, 20);
            this.tb_stock_type.TabIndex = 0;
            // 
            // btn_add_stock_type
            // 
            this.btn_add_stock_type.Location = new System.Drawing.Point(270, 17);
            this.btn_add_stock_type.Name = "btn_add_stock_type";
            this.btn_add_stock_type.Size = new System.Drawing.Size(75, 23);
            this.btn_add_stock_type.TabIndex = 1;
            this.btn_add_stock_type.Text = "Add";
            this.btn_add_stock_type.Click += new System.EventHandler(this.btn_add_stock_type_Click);
            // 
            // btn_labour_rate
            // 
            this.btn_labour_rate.Location = new System.Drawing.Point(12, 235);
            this.btn_labour_rate.Name = "btn_labour_rate";
            this.btn_labour_rate.Size = new System.Drawing.Size(130, 23);
            this.btn_labour_rate.TabIndex = 2;
            this.btn_labour_rate.Text = "New Labour Rate...";
            this.btn_labour_rate.Click += new System.EventHandler(this.btn_labour_rate_Click);
            // 
            // btn_close
            // 
            this.btn_close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_close.Location = new System.Drawing.Point(297, 235);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(75, 23);
            this.btn_close.TabIndex = 3;
            this.btn_close.Text = "Close";
            // 
            // Setup
            // 
            this.CancelButton = this.btn_close;
            this.ClientSize = new System.Drawing.Size(384, 270);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btn_labour_rate);
            this.Controls.Add(this.btn_close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "Setup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Setup";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tb_supplier_name;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tb_supplier_code;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tb_supplier_email;
        private System.Windows.Forms.CheckBox cb_extra_supplier;
        private System.Windows.Forms.Button btn_add_supplier;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tb_stock_type;
        private System.Windows.Forms.Button btn_add_stock_type;
        private System.Windows.Forms.Button btn_labour_rate;
        private System.Windows.Forms.Button btn_close;
    }
}
