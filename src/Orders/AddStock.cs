/*
 * Dialog that collects a quantity and, for some stock, a sold-at total, then passes one stock line
 * to the owning OrderWindow through setTheQuantityAndAddStock and closes. The constructor shows
 * the stock's commercial and residential tier prices and keeps them as unit prices. For stockType
 * 1 the dialog works out the line price itself. For stockType 2 the user must type a total and
 * press Enter, which stores it in price, shows a discount tier and enables Add. Add then rejects a
 * total that differs from that stored value or is below the commercial unit price times the
 * quantity. Checking FU Job skips these price checks and sends a price of zero.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RaldeVik.Qservice;
using RaldeVik.Qclient;
using RaldeVik.Cache;

namespace RaldeVik.Orders
{
    public class AddStock : Form
    {
        private OrderWindow orderWindow;
        /// <summary>
        /// Selects the price tier for stockType 1 lines: 1 uses the commercial price, and in the
        /// Enter check 2 uses the residential tiers.
        /// </summary>
        private int streetType = 0;
        private Stock stock;
        /// <summary>
        /// Decides the pricing mode: 1 hides the sold-at box and lets the dialog compute the price,
        /// 2 requires a typed total.
        /// </summary>
        private int stockType;
        /// <summary>
        /// Sold-at total captured the last time Enter was pressed in the sold-at box; Add compares
        /// the current text against it, and it starts at zero.
        /// </summary>
        private double price = 0;
        /// <summary>
        /// Unit prices per tier, parsed back from the rand-formatted strings shown on the labels,
        /// so they carry that formatting's rounding.
        /// </summary>
        double totalAt0 = 0;
        double totalAt5 = 0;
        double totalAt10 = 0;
        double totalAt15 = 0;
        double totalatCommercial = 0;
        /// <summary>
        /// True while FU Job is checked; it skips all price validation in Add and sends a price of
        /// zero.
        /// </summary>
        bool fu = false;
        public AddStock(Object stock, OrderWindow orderwindow, int stockType, int streetType)
        {
            InitializeComponent();
            // Excl VAT is already hidden by the designer, so this only keeps it hidden when the
            // order is not flagged as a VO order.
            if (orderwindow.vo != null)
            {
                if (orderwindow.order.is_vo == 0)
                    CBExclVat.Visible = false;
            }
            this.stock = (Stock)stock;
            if (this.stock.change_name == 1)
                pnlDescription.Visible = true;
            this.Text = "Add Stock: " + this.stock.name + " " + this.stock.type + " " + this.stock.colour + " " + this.stock.size;
            lbl_stock_code.Text = "Stock: " + this.stock.stock_code;
            lbl_comm.Text = "Comercial: R " + RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(this.stock.comm_price + "");
            lbl_0.Text = "Resedential 0%: R " + RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(this.stock.price_at_0 + "");
            lbl_5.Text = "Resedential 5%: R " + RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(this.stock.price_at_5 + "");
            lbl_10.Text = "Resedential 10%: R " + RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(this.stock.price_at_10 + "");
            lbl_15.Text = "Resedential 15%: R " + RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(this.stock.price_at_15 + "");
            // The same formatted strings shown on the labels are parsed here, so the unit prices
            // match what the user sees.
            totalAt0 = Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(this.stock.price_at_0 + ""));
            totalAt5 = Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(this.stock.price_at_5 + ""));
            totalAt10 = Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(this.stock.price_at_10 + ""));
            totalAt15 = Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(this.stock.price_at_15 + ""));
            totalatCommercial = Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(this.stock.comm_price + ""));
            this.orderWindow = orderwindow;
            this.stockType = stockType;
            this.streetType = streetType;
            // With no total to type, Add is usable at once; for stockType 2 it stays disabled
            // until Enter is pressed in the sold-at box.
            if (stockType == 1)
            {
                tb_csold_at.Enabled = false;
                btn_add.Enabled = true;
                tb_csold_at.Visible = false;
                label3.Visible = false;
                lbl_discount_found.Visible = false;
            }
        }

        private void btn_add_Click(object sender, EventArgs e)
        {
            if (!fu)
            {
                if (stockType == 2)
                {
                    double soldAt;
                    if (!double.TryParse(tb_csold_at.Text, out soldAt))
                    {
                        MessageBox.Show("Please enter Amount");
                        return;
                    }
                    // A total typed after the last Enter, or rewritten by a quantity change,
                    // differs from price, so Add disables itself until Enter is pressed again.
                    if (soldAt != price && stockType == 2)
                    {
                        MessageBox.Show("Price has changed! cannot add until you re calculate");
                        btn_add.Enabled = false;
                        return;
                    }
                }
            }
            double quantity = (double)numericUpDown1.Value;
            // The quantity check runs even for FU jobs, so a zero-quantity line is never sent.
            if (quantity == 0)
            {
                MessageBox.Show("Please enter quantity");
                return;
            }
            if (stockType == 2 && !fu)
            {
                double proce = Convert.ToDouble(tb_csold_at.Text);
                // Commercial unit price times quantity is the floor for any typed total; for
                // example 120 times 2 gives 240, so 239.99 is refused.
                double checkit = totalatCommercial * quantity;
                if (proce < checkit)
                {
                    MessageBox.Show("Sold price cannot be less than R" + checkit);
                    return;
                }
            }
            if (tb_csold_at.Text == "" && !fu && stockType == 2)
            {
                MessageBox.Show("Please enter Amount");
                return;
            }

            {
                int fuJob = 0;
                if (cbFuJob.Checked)
                    fuJob = 1;
                if(!fu)
                {
                    // For stockType 1 the typed value is ignored and the price comes from the unit
                    // tier; for example a residential unit price of 100 and quantity 3 give 300,
                    // or with streetType 1 a commercial price of 120 gives 360.
                    double priceAt = (stockType == 2) ? Convert.ToDouble(tb_csold_at.Text):0;
                    if (stockType == 1)
                    {
                        priceAt = totalAt0*quantity;
                        if(streetType == 1)
                         priceAt = totalatCommercial * quantity;
                        orderWindow.setTheQuantityAndAddStock(quantity, stockType, priceAt, fuJob, cbVo.Checked,CBExclVat.Checked,tbDescription.Text);
                    } else
                        orderWindow.setTheQuantityAndAddStock(quantity, stockType, priceAt, fuJob, cbVo.Checked, CBExclVat.Checked, tbDescription.Text);
                }else
                {
                    // FU jobs are sent with a zero price whatever the sold-at box holds.
                    orderWindow.setTheQuantityAndAddStock(quantity, stockType, 0, fuJob, cbVo.Checked, CBExclVat.Checked, tbDescription.Text);
                }
                this.Close();
            }
        }

        /// <summary>
        /// Prefills the total at the residential 0% rate; it does not update price, so Enter must
        /// be pressed in the sold-at box before Add will accept the total.
        /// </summary>
        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            if (stockType == 2)
            {
                double quantity = (double)numericUpDown1.Value;
                tb_csold_at.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((totalAt0 * quantity) + "");
            }
        }

        /// <summary>
        /// Enter confirms the typed total: it is stored in price, a discount tier is shown, and Add
        /// is enabled unless the total breaks a floor.
        /// </summary>
        private void tb_csold_at_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btn_add.Enabled = true;
                try
                {
                    double quantity = (double)numericUpDown1.Value;
                    double proce = Convert.ToDouble(tb_csold_at.Text);
                    double totalcost = Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(totalAt0 + ""));
                    price = proce;
                    string foundDiscount = "Discount found: 0%";
                    if (stockType == 1 && streetType == 2)
                    {
                        // Each tier total is rounded to cents and checked in order, so the last
                        // matching tier wins; with unit prices 100, 95, 90 and 85 and quantity 2
                        // the thresholds are 200, 190, 180 and 170, so 185 shows 10%, 170 shows
                        // 15% and 160 shows less than 15% and disables Add.
                        double checkTheDiscount = Math.Round(totalAt0 * quantity, 2);
                        if (proce <= checkTheDiscount)
                        {
                            if (proce < checkTheDiscount)
                                foundDiscount = "Discount found: 5%";
                            else
                                foundDiscount = "Discount found: 0%";
                        }
                        checkTheDiscount = Math.Round(totalAt5 * quantity, 2);
                        if (proce <= checkTheDiscount)
                        {
                            if (proce < checkTheDiscount)
                                foundDiscount = "Discount found: 10%";
                            else
                                foundDiscount = "Discount found: 5%";
                        }
                        checkTheDiscount = Math.Round(totalAt10 * quantity, 2);
                        if (proce <= checkTheDiscount)
                        {
                            if (proce < checkTheDiscount)
                                foundDiscount = "Discount found: 15%";
                            else
                                foundDiscount = "Discount found: 10%";
                        }
                        checkTheDiscount = Math.Round(totalAt15 * quantity, 2);
                        if (proce <= checkTheDiscount)
                        {
                            foundDiscount = "Discount found: 15%";
                            if (proce < checkTheDiscount)
                            {
                                foundDiscount = "Discount found: less than 15%!";
                                btn_add.Enabled = false;
                            }
                        }
                    }
                    else
                    {
                        // All other cases allow no discount: any total below the commercial unit
                        // price times quantity disables Add.
                        double checkTheDiscount = Math.Round(totalatCommercial * quantity, 2);
                        if (proce < checkTheDiscount)
                        {
                            foundDiscount = "Discount found: Cannot add discount to commercial client!";
                            btn_add.Enabled = false;
                        }
                        else
                            foundDiscount = "Discount found: 0%";
                    }
                    lbl_discount_found.Text = foundDiscount;
                }
                catch
                {
                    btn_add.Enabled = false;
                    return;
                }
            }
        }

        private void numericUpDown1_MouseClick(object sender, MouseEventArgs e)
        {
            // Selects the control's text on a click so a new quantity can replace it.
            numericUpDown1.Select(0, numericUpDown1.ToString().Length);
        }

        private void cbFuJob_CheckStateChanged(object sender, EventArgs e)
        {
            // FU mode needs a quantity first, because the quantity box is locked while it is on.
            if(cbFuJob.Checked)
            {
                if (numericUpDown1.Value > 0)
                {
                    btn_add.Enabled = true;
                    fu = true;
                    tb_csold_at.Enabled = false;
                    numericUpDown1.Enabled = false;
                } else
                {
                    MessageBox.Show("Please enter quantity");
                    // Clearing the box raises this handler again, which runs the unchecked branch
                    // and disables Add.
                    cbFuJob.Checked = false;
                }
            }else
            {
                // Leaving FU mode disables Add, so a stockType 2 total has to be confirmed again
                // with Enter.
                btn_add.Enabled = false;
                fu = false;
                tb_csold_at.Enabled = true;
                numericUpDown1.Enabled = true;
            }
        }

        private void numericUpDown1_Enter(object sender, EventArgs e)
        {
            // Selecting the whole value on entry lets typing replace the quantity.
            numericUpDown1.Select(0, numericUpDown1.Text.Length);
        }

        private void numericUpDown1_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the sold-at box only when it is shown, which is the stockType 2
            // case.
            if (e.KeyCode == Keys.Return)
            {
                if (tb_csold_at.Visible)
                    tb_csold_at.Focus();
            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the designer component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls: Add starts disabled, Close is the cancel button so Escape closes
        /// the dialog, and the quantity allows two decimals up to 100000.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_stock_code = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_csold_at = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btn_add = new System.Windows.Forms.Button();
            this.btn_close = new System.Windows.Forms.Button();
            this.lbl_comm = new System.Windows.Forms.Label();
            this.lbl_0 = new System.Windows.Forms.Label();
            this.lbl_5 = new System.Windows.Forms.Label();
            this.lbl_10 = new System.Windows.Forms.Label();
            this.lbl_15 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.CBExclVat = new System.Windows.Forms.CheckBox();
            this.cbVo = new System.Windows.Forms.CheckBox();
            this.cbFuJob = new System.Windows.Forms.CheckBox();
            this.lbl_discount_found = new System.Windows.Forms.Label();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlDescription = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.panel1.SuspendLayout();
            this.pnlDescription.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_stock_code
            // 
            this.lbl_stock_code.AutoSize = true;
            this.lbl_stock_code.Location = new System.Drawing.Point(72, 9);
            this.lbl_stock_code.Name = "lbl_stock_code";
            this.lbl_stock_code.Size = new System.Drawing.Size(37, 13);
            this.lbl_stock_code.TabIndex = 0;
            this.lbl_stock_code.Text = "Stock:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Quantity:";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.DecimalPlaces = 2;
            this.numericUpDown1.Location = new System.Drawing.Point(76, 19);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(120, 21);
            this.numericUpDown1.TabIndex = 2;
            this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            this.numericUpDown1.Enter += new System.EventHandler(this.numericUpDown1_Enter);
            this.numericUpDown1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDown1_KeyDown);
            this.numericUpDown1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.numericUpDown1_MouseClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(202, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(144, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "(Items to order/m2 to order)";
            // 
            // tb_csold_at
            // 
            this.tb_csold_at.Location = new System.Drawing.Point(76, 47);
            this.tb_csold_at.Name = "tb_csold_at";
            this.tb_csold_at.Size = new System.Drawing.Size(120, 21);
            this.tb_csold_at.TabIndex = 4;
            this.tb_csold_at.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_csold_at_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Sold at: R";
            // 
            // btn_add
            // 
            this.btn_add.BackColor = System.Drawing.SystemColors.Control;
            this.btn_add.Enabled = false;
            this.btn_add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_add.Location = new System.Drawing.Point(205, 131);
            this.btn_add.Name = "btn_add";
            this.btn_add.Size = new System.Drawing.Size(75, 23);
            this.btn_add.TabIndex = 6;
            this.btn_add.Text = "Add";
            this.btn_add.UseVisualStyleBackColor = false;
            this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
            // 
            // btn_close
            // 
            this.btn_close.BackColor = System.Drawing.SystemColors.Control;
            this.btn_close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_close.Location = new System.Drawing.Point(283, 131);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(75, 23);
            this.btn_close.TabIndex = 7;
            this.btn_close.Text = "Close";
            this.btn_close.UseVisualStyleBackColor = false;
            // 
            // lbl_comm
            // 
            this.lbl_comm.AutoSize = true;
            this.lbl_comm.Location = new System.Drawing.Point(42, 34);
            this.lbl_comm.Name = "lbl_comm";
            this.lbl_comm.Size = new System.Drawing.Size(67, 13);
            this.lbl_comm.TabIndex = 8;
            this.lbl_comm.Text = "Comercial: R";
            // 
            // lbl_0
            // 
            this.lbl_0.AutoSize = true;
            this.lbl_0.Location = new System.Drawing.Point(12, 61);
            this.lbl_0.Name = "lbl_0";
            this.lbl_0.Size = new System.Drawing.Size(97, 13);
            this.lbl_0.TabIndex = 9;
            this.lbl_0.Text = "Resedential 0%: R";
            // 
            // lbl_5
            // 
            this.lbl_5.AutoSize = true;
            this.lbl_5.Location = new System.Drawing.Point(12, 88);
            this.lbl_5.Name = "lbl_5";
            this.lbl_5.Size = new System.Drawing.Size(97, 13);
            this.lbl_5.TabIndex = 10;
            this.lbl_5.Text = "Resedential 5%: R";
            // 
            // lbl_10
            // 
            this.lbl_10.AutoSize = true;
            this.lbl_10.Location = new System.Drawing.Point(6, 115);
            this.lbl_10.Name = "lbl_10";
            this.lbl_10.Size = new System.Drawing.Size(103, 13);
            this.lbl_10.TabIndex = 11;
            this.lbl_10.Text = "Resedential 10%: R";
            // 
            // lbl_15
            // 
            this.lbl_15.AutoSize = true;
            this.lbl_15.Location = new System.Drawing.Point(6, 142);
            this.lbl_15.Name = "lbl_15";
            this.lbl_15.Size = new System.Drawing.Size(103, 13);
            this.lbl_15.TabIndex = 12;
            this.lbl_15.Text = "Resedential 15%: R";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.panel1.Controls.Add(this.pnlDescription);
            this.panel1.Controls.Add(this.CBExclVat);
            this.panel1.Controls.Add(this.cbVo);
            this.panel1.Controls.Add(this.cbFuJob);
            this.panel1.Controls.Add(this.lbl_discount_found);
            this.panel1.Controls.Add(this.numericUpDown1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.tb_csold_at);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.btn_add);
            this.panel1.Controls.Add(this.btn_close);
            this.panel1.Location = new System.Drawing.Point(236, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(361, 163);
            this.panel1.TabIndex = 13;
            // 
            // CBExclVat
            // 
            this.CBExclVat.AutoSize = true;
            this.CBExclVat.Location = new System.Drawing.Point(136, 129);
            this.CBExclVat.Name = "CBExclVat";
            this.CBExclVat.Size = new System.Drawing.Size(67, 17);
            this.CBExclVat.TabIndex = 10;
            this.CBExclVat.Text = "Excl VAT";
            this.CBExclVat.UseVisualStyleBackColor = true;
            this.CBExclVat.Visible = false;
            // 
            // cbVo
            // 
            this.cbVo.AutoSize = true;
            this.cbVo.Location = new System.Drawing.Point(74, 129);
            this.cbVo.Name = "cbVo";
            this.cbVo.Size = new System.Drawing.Size(60, 17);
            this.cbVo.TabIndex = 10;
            this.cbVo.Text = "VO Job";
            this.cbVo.UseVisualStyleBackColor = true;
            this.cbVo.Visible = false;
            // 
            // cbFuJob
            // 
            this.cbFuJob.AutoSize = true;
            this.cbFuJob.Location = new System.Drawing.Point(11, 130);
            this.cbFuJob.Name = "cbFuJob";
            this.cbFuJob.Size = new System.Drawing.Size(59, 17);
            this.cbFuJob.TabIndex = 9;
            this.cbFuJob.Text = "FU Job";
            this.cbFuJob.UseVisualStyleBackColor = true;
            this.cbFuJob.CheckStateChanged += new System.EventHandler(this.cbFuJob_CheckStateChanged);
            // 
            // lbl_discount_found
            // 
            this.lbl_discount_found.AutoSize = true;
            this.lbl_discount_found.Location = new System.Drawing.Point(17, 76);
            this.lbl_discount_found.Name = "lbl_discount_found";
            this.lbl_discount_found.Size = new System.Drawing.Size(78, 13);
            this.lbl_discount_found.TabIndex = 8;
            this.lbl_discount_found.Text = "Dicount found:";
            // 
            // tbDescription
            // 
            this.tbDescription.Location = new System.Drawing.Point(68, 6);
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new System.Drawing.Size(179, 21);
            this.tbDescription.TabIndex = 11;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Description:";
            // 
            // pnlDescription
            // 
            this.pnlDescription.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pnlDescription.Controls.Add(this.tbDescription);
            this.pnlDescription.Controls.Add(this.label4);
            this.pnlDescription.Location = new System.Drawing.Point(16, 92);
            this.pnlDescription.Name = "pnlDescription";
            this.pnlDescription.Size = new System.Drawing.Size(262, 33);
            this.pnlDescription.TabIndex = 12;
            this.pnlDescription.Visible = false;
            // 
            // AddStock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_close;
            this.ClientSize = new System.Drawing.Size(619, 187);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lbl_15);
            this.Controls.Add(this.lbl_10);
            this.Controls.Add(this.lbl_5);
            this.Controls.Add(this.lbl_0);
            this.Controls.Add(this.lbl_comm);
            this.Controls.Add(this.lbl_stock_code);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "AddStock";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Stock";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlDescription.ResumeLayout(false);
            this.pnlDescription.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Controls created by InitializeComponent and read by the handlers above.
        /// </summary>
        private System.Windows.Forms.Label lbl_stock_code;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tb_csold_at;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btn_add;
        private System.Windows.Forms.Button btn_close;
        private System.Windows.Forms.Label lbl_comm;
        private System.Windows.Forms.Label lbl_0;
        private System.Windows.Forms.Label lbl_5;
        private System.Windows.Forms.Label lbl_10;
        private System.Windows.Forms.Label lbl_15;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbl_discount_found;
        private System.Windows.Forms.CheckBox cbFuJob;
        private System.Windows.Forms.CheckBox cbVo;
        private System.Windows.Forms.CheckBox CBExclVat;
        private System.Windows.Forms.Panel pnlDescription;
        private System.Windows.Forms.TextBox tbDescription;
        private System.Windows.Forms.Label label4;
    }
}
