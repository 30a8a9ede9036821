namespace RaldeVik.Orders
{
    partial class OrderStock
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderStock));
            this.listView1 = new System.Windows.Forms.ListView();
            this.Remove = new System.Windows.Forms.ColumnHeader();
            this.Supplier = new System.Windows.Forms.ColumnHeader();
            this.Quantity = new System.Windows.Forms.ColumnHeader();
            this.Price = new System.Windows.Forms.ColumnHeader();
            this.RPerSQM = new System.Windows.Forms.ColumnHeader();
            this.Cartage = new System.Windows.Forms.ColumnHeader();
            this.Ordered = new System.Windows.Forms.ColumnHeader();
            this.Truck = new System.Windows.Forms.ColumnHeader();
            this.LeftToOrder = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.btnOverride = new System.Windows.Forms.Button();
            this.btnSetCartage = new System.Windows.Forms.Button();
            this.btnAdjustQuantity = new System.Windows.Forms.Button();
            this.btnComments = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.btnSandOrder = new System.Windows.Forms.Button();
            this.listView2 = new System.Windows.Forms.ListView();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.btnInvoiceSand = new System.Windows.Forms.Button();
            this.cbSup = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.cbTruckSize = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.CheckBoxes = true;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Remove,
            this.Supplier,
            this.Quantity,
            this.Price,
            this.RPerSQM,
            this.Cartage,
            this.Ordered,
            this.Truck,
            this.LeftToOrder});
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Location = new System.Drawing.Point(13, 38);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(812, 175);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseClick);
            // 
            // Remove
            // 
            this.Remove.Text = "Remove";
            this.Remove.Width = 55;
            // 
            // Supplier
            // 
            this.Supplier.Text = "Supplier";
            this.Supplier.Width = 146;
            // 
            // Quantity
            // 
            this.Quantity.Text = "Quantity/M2";
            this.Quantity.Width = 103;
            // 
            // Price
            // 
            this.Price.Text = "Price";
            this.Price.Width = 81;
            // 
            // RPerSQM
            // 
            this.RPerSQM.Text = "R Per SQM";
            this.RPerSQM.Width = 91;
            // 
            // Cartage
            // 
            this.Cartage.Text = "Cartage";
            this.Cartage.Width = 78;
            // 
            // Ordered
            // 
            this.Ordered.Text = "Ordered";
            // 
            // Truck
            // 
            this.Truck.Text = "Truck Size";
            this.Truck.Width = 105;
            // 
            // LeftToOrder
            // 
            this.LeftToOrder.Text = "Left To Order";
            this.LeftToOrder.Width = 79;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Stock left to order";
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.LimeGreen;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.Location = new System.Drawing.Point(708, 261);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(117, 60);
            this.button1.TabIndex = 2;
            this.button1.Text = "Place order";
            this.button1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnOverride
            // 
            this.btnOverride.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOverride.Location = new System.Drawing.Point(77, 360);
            this.btnOverride.Name = "btnOverride";
            this.btnOverride.Size = new System.Drawing.Size(106, 23);
            this.btnOverride.TabIndex = 3;
            this.btnOverride.Text = "Ordered";
            this.btnOverride.UseVisualStyleBackColor = true;
            this.btnOverride.Click += new System.EventHandler(this.btnOverride_Click);
            // 
            // btnSetCartage
            // 
            this.btnSetCartage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetCartage.Location = new System.Drawing.Point(503, 360);
            this.btnSetCartage.Name = "btnSetCartage";
            this.btnSetCartage.Size = new System.Drawing.Size(95, 23);
            this.btnSetCartage.TabIndex = 4;
            this.btnSetCartage.Text = "Set cartage";
            this.btnSetCartage.UseVisualStyleBackColor = true;
            this.btnSetCartage.Click += new System.EventHandler(this.btnSetCartage_Click);
            // 
            // btnAdjustQuantity
            // 
            this.btnAdjustQuantity.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdjustQuantity.Location = new System.Drawing.Point(402, 360);
            this.btnAdjustQuantity.Name = "btnAdjustQuantity";
            this.btnAdjustQuantity.Size = new System.Drawing.Size(95, 23);
            this.btnAdjustQuantity.TabIndex = 5;
            this.btnAdjustQuantity.Text = "Adjust Quantity";
            this.btnAdjustQuantity.UseVisualStyleBackColor = true;
            this.btnAdjustQuantity.Click += new System.EventHandler(this.btnAdjustQuantity_Click);
            // 
            // btnComments
            // 
            this.btnComments.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnComments.Location = new System.Drawing.Point(301, 360);
            this.btnComments.Name = "btnComments";
            this.btnComments.Size = new System.Drawing.Size(95, 23);
            this.btnComments.TabIndex = 6;
            this.btnComments.Text = "Comments";
            this.btnComments.UseVisualStyleBackColor = true;
            this.btnComments.Click += new System.EventHandler(this.btnComments_Click);
            // 
            // button2
            // 
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Location = new System.Drawing.Point(189, 360);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(106, 23);
            this.button2.TabIndex = 7;
            this.button2.Text = "To Be Ordered";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // btnSandOrder
            // 
            this.btnSandOrder.Location = new System.Drawing.Point(12, 219);
            this.btnSandOrder.Name = "btnSandOrder";
            this.btnSandOrder.Size = new System.Drawing.Size(95, 122);
            this.btnSandOrder.TabIndex = 8;
            this.btnSandOrder.Text = "Add Sand";
            this.btnSandOrder.UseVisualStyleBackColor = true;
            this.btnSandOrder.Click += new System.EventHandler(this.btnSandOrder_Click);
            // 
            // listView2
            // 
            this.listView2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11});
            this.listView2.FullRowSelect = true;
            this.listView2.GridLines = true;
            this.listView2.Location = new System.Drawing.Point(113, 219);
            this.listView2.Name = "listView2";
            this.listView2.Size = new System.Drawing.Size(485, 122);
            this.listView2.TabIndex = 9;
            this.listView2.UseCompatibleStateImageBehavior = false;
            this.listView2.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Price per load";
            this.columnHeader7.Width = 88;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Supplier";
            this.columnHeader8.Width = 84;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Loads";
            this.columnHeader9.Width = 76;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Total";
            this.columnHeader10.Width = 98;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Printed";
            // 
            // btnInvoiceSand
            // 
            this.btnInvoiceSand.Location = new System.Drawing.Point(607, 219);
            this.btnInvoiceSand.Name = "btnInvoiceSand";
            this.btnInvoiceSand.Size = new System.Drawing.Size(95, 122);
            this.btnInvoiceSand.TabIndex = 10;
            this.btnInvoiceSand.Text = "Print Sand";
            this.btnInvoiceSand.UseVisualStyleBackColor = true;
            this.btnInvoiceSand.Click += new System.EventHandler(this.btnInvoiceSand_Click);
            // 
            // cbSup
            // 
            this.cbSup.FormattingEnabled = true;
            this.cbSup.Location = new System.Drawing.Point(484, 12);
            this.cbSup.Name = "cbSup";
            this.cbSup.Size = new System.Drawing.Size(178, 21);
            this.cbSup.TabIndex = 11;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(389, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Supplier to email:";
            // 
            // button3
            // 
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Location = new System.Drawing.Point(113, 9);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(52, 23);
            this.button3.TabIndex = 13;
            this.button3.Text = "HELP";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Location = new System.Drawing.Point(752, 219);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(59, 23);
            this.btnPrint.TabIndex = 14;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "N/A",
            "3 TON",
            "4 TON",
            "6 TON"});
            this.comboBox1.Location = new System.Drawing.Point(631, 61);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(101, 21);
            this.comboBox1.TabIndex = 15;
            this.comboBox1.Visible = false;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // cbTruckSize
            // 
            this.cbTruckSize.FormattingEnabled = true;
            this.cbTruckSize.Items.AddRange(new object[] {
            "USE ORDER SIZE",
            "N/A",
            "3 TON",
            "4 TON",
            "6 TON"});
            this.cbTruckSize.Location = new System.Drawing.Point(268, 11);
            this.cbTruckSize.Name = "cbTruckSize";
            this.cbTruckSize.Size = new System.Drawing.Size(115, 21);
            this.cbTruckSize.TabIndex = 16;
            this.cbTruckSize.Text = "USE ORDER SIZE";
            this.cbTruckSize.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(171, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 13);
            this.label3.TabIndex = 17;
            this.label3.Text = "Global Truck Size:";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Yellow;
            this.panel1.Location = new System.Drawing.Point(77, 389);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(28, 20);
            this.panel1.TabIndex = 18;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Tomato;
            this.panel2.Location = new System.Drawing.Point(252, 389);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(28, 20);
            this.panel2.TabIndex = 19;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(111, 393);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(132, 13);
            this.label4.TabIndex = 20;
            this.label4.Text = "Remaining from split order";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(284, 393);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(91, 13);
            this.label5.TabIndex = 20;
            this.label5.Text = "FU To be ordered";
            // 
            // OrderStock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(850, 421);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbTruckSize);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbSup);
            this.Controls.Add(this.btnInvoiceSand);
            this.Controls.Add(this.listView2);
            this.Controls.Add(this.btnSandOrder);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.btnComments);
            this.Controls.Add(this.btnAdjustQuantity);
            this.Controls.Add(this.btnSetCartage);
            this.Controls.Add(this.btnOverride);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listView1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "OrderStock";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Order Stock";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader Supplier;
        private System.Windows.Forms.ColumnHeader Quantity;
        private System.Windows.Forms.ColumnHeader Price;
        private System.Windows.Forms.ColumnHeader Cartage;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnOverride;
        private System.Windows.Forms.Button btnSetCartage;
        private System.Windows.Forms.ColumnHeader Ordered;
        private System.Windows.Forms.Button btnAdjustQuantity;
        private System.Windows.Forms.Button btnComments;
        private System.Windows.Forms.ColumnHeader Remove;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button btnSandOrder;
        private System.Windows.Forms.ListView listView2;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.Button btnInvoiceSand;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        public System.Windows.Forms.ComboBox cbSup;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.ColumnHeader Truck;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.ComboBox cbTruckSize;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ColumnHeader RPerSQM;
        private System.Windows.Forms.ColumnHeader LeftToOrder;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
    }
}
