namespace RaldeVik.Construction
{
    partial class NewStock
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
            this.dtp_offer_expires = new System.Windows.Forms.DateTimePicker();
            this.label21 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label20 = new System.Windows.Forms.Label();
            this.dtp_offer_from = new System.Windows.Forms.DateTimePicker();
            this.cb_discontinued = new System.Windows.Forms.CheckBox();
            this.cb_can_plcae_order = new System.Windows.Forms.CheckBox();
            this.cb_print_on_list = new System.Windows.Forms.CheckBox();
            this.cb_unavailable = new System.Windows.Forms.CheckBox();
            this.cb_special = new System.Windows.Forms.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.tb_Rcartage = new System.Windows.Forms.TextBox();
            this.tb_Rwastage = new System.Windows.Forms.TextBox();
            this.tb_Rbrick = new System.Windows.Forms.TextBox();
            this.tb_RlabourRes = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cb_brick_type = new System.Windows.Forms.ComboBox();
            this.cb_labour_rate_type = new System.Windows.Forms.ComboBox();
            this.cb_stock_type = new System.Windows.Forms.ComboBox();
            this.cb_brick_price_type = new System.Windows.Forms.ComboBox();
            this.nud_wastage = new System.Windows.Forms.NumericUpDown();
            this.tb_bricks_in_pallet = new System.Windows.Forms.TextBox();
            this.tb_bricks_per_1000_bricks = new System.Windows.Forms.TextBox();
            this.tb_bricks_per_m2 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tb_comments = new System.Windows.Forms.RichTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tb_size = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tb_colour = new System.Windows.Forms.TextBox();
            this.tb_type = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cb_supplier_selected = new System.Windows.Forms.ComboBox();
            this.btn_create_new = new System.Windows.Forms.Button();
            this.btn_close = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_RlabourCom = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_Ccartage = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.tb_comm_0 = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.tb_over_ride_0 = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.tb_construction = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.tb_profit_res0 = new System.Windows.Forms.TextBox();
            this.specialPanel = new System.Windows.Forms.Panel();
            this.label29 = new System.Windows.Forms.Label();
            this.cbBrickOnlySpecial = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nud_wastage)).BeginInit();
            this.specialPanel.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtp_offer_expires
            // 
            this.dtp_offer_expires.Location = new System.Drawing.Point(488, 80);
            this.dtp_offer_expires.Name = "dtp_offer_expires";
            this.dtp_offer_expires.Size = new System.Drawing.Size(154, 21);
            this.dtp_offer_expires.TabIndex = 14;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(488, 64);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(82, 13);
            this.label21.TabIndex = 93;
            this.label21.Text = "Special expires:";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.panel4.Location = new System.Drawing.Point(648, 25);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(5, 246);
            this.panel4.TabIndex = 87;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(488, 25);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(90, 13);
            this.label20.TabIndex = 92;
            this.label20.Text = "With effect from:";
            // 
            // dtp_offer_from
            // 
            this.dtp_offer_from.Location = new System.Drawing.Point(488, 41);
            this.dtp_offer_from.Name = "dtp_offer_from";
            this.dtp_offer_from.Size = new System.Drawing.Size(154, 21);
            this.dtp_offer_from.TabIndex = 13;
            // 
            // cb_discontinued
            // 
            this.cb_discontinued.AutoSize = true;
            this.cb_discontinued.Location = new System.Drawing.Point(659, 115);
            this.cb_discontinued.Name = "cb_discontinued";
            this.cb_discontinued.Size = new System.Drawing.Size(87, 17);
            this.cb_discontinued.TabIndex = 25;
            this.cb_discontinued.Text = "Discontinued";
            this.cb_discontinued.UseVisualStyleBackColor = true;
            // 
            // cb_can_plcae_order
            // 
            this.cb_can_plcae_order.AutoSize = true;
            this.cb_can_plcae_order.Location = new System.Drawing.Point(659, 92);
            this.cb_can_plcae_order.Name = "cb_can_plcae_order";
            this.cb_can_plcae_order.Size = new System.Drawing.Size(102, 17);
            this.cb_can_plcae_order.TabIndex = 24;
            this.cb_can_plcae_order.Text = "Can place order";
            this.cb_can_plcae_order.UseVisualStyleBackColor = true;
            // 
            // cb_print_on_list
            // 
            this.cb_print_on_list.AutoSize = true;
            this.cb_print_on_list.Location = new System.Drawing.Point(659, 69);
            this.cb_print_on_list.Name = "cb_print_on_list";
            this.cb_print_on_list.Size = new System.Drawing.Size(79, 17);
            this.cb_print_on_list.TabIndex = 23;
            this.cb_print_on_list.Text = "Print on list";
            this.cb_print_on_list.UseVisualStyleBackColor = true;
            // 
            // cb_unavailable
            // 
            this.cb_unavailable.AutoSize = true;
            this.cb_unavailable.Location = new System.Drawing.Point(659, 46);
            this.cb_unavailable.Name = "cb_unavailable";
            this.cb_unavailable.Size = new System.Drawing.Size(81, 17);
            this.cb_unavailable.TabIndex = 22;
            this.cb_unavailable.Text = "Unavailable";
            this.cb_unavailable.UseVisualStyleBackColor = true;
            // 
            // cb_special
            // 
            this.cb_special.AutoSize = true;
            this.cb_special.Location = new System.Drawing.Point(659, 24);
            this.cb_special.Name = "cb_special";
            this.cb_special.Size = new System.Drawing.Size(59, 17);
            this.cb_special.TabIndex = 21;
            this.cb_special.Text = "Special";
            this.cb_special.UseVisualStyleBackColor = true;
            this.cb_special.CheckedChanged += new System.EventHandler(this.cb_special_CheckedChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(482, 220);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(74, 13);
            this.label19.TabIndex = 91;
            this.label19.Text = "ResCartage R";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(496, 194);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(60, 13);
            this.label18.TabIndex = 90;
            this.label18.Text = "Wastage R";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(517, 168);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(39, 13);
            this.label17.TabIndex = 89;
            this.label17.Text = "Brick R";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(506, 117);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(50, 13);
            this.label16.TabIndex = 88;
            this.label16.Text = "Labour R";
            // 
            // tb_Rcartage
            // 
            this.tb_Rcartage.Location = new System.Drawing.Point(562, 217);
            this.tb_Rcartage.Name = "tb_Rcartage";
            this.tb_Rcartage.Size = new System.Drawing.Size(80, 21);
            this.tb_Rcartage.TabIndex = 19;
            // 
            // tb_Rwastage
            // 
            this.tb_Rwastage.Location = new System.Drawing.Point(562, 191);
            this.tb_Rwastage.Name = "tb_Rwastage";
            this.tb_Rwastage.ReadOnly = true;
            this.tb_Rwastage.Size = new System.Drawing.Size(80, 21);
            this.tb_Rwastage.TabIndex = 18;
            this.tb_Rwastage.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tb_Rwastage_MouseClick);
            // 
            // tb_Rbrick
            // 
            this.tb_Rbrick.Location = new System.Drawing.Point(562, 165);
            this.tb_Rbrick.Name = "tb_Rbrick";
            this.tb_Rbrick.ReadOnly = true;
            this.tb_Rbrick.Size = new System.Drawing.Size(80, 21);
            this.tb_Rbrick.TabIndex = 17;
            this.tb_Rbrick.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tb_Rbrick_MouseClick);
            // 
            // tb_RlabourRes
            // 
            this.tb_RlabourRes.Location = new System.Drawing.Point(562, 114);
            this.tb_RlabourRes.Name = "tb_RlabourRes";
            this.tb_RlabourRes.ReadOnly = true;
            this.tb_RlabourRes.Size = new System.Drawing.Size(80, 21);
            this.tb_RlabourRes.TabIndex = 15;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(286, 210);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(58, 13);
            this.label15.TabIndex = 84;
            this.label15.Text = "Brick type:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(252, 183);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(92, 13);
            this.label14.TabIndex = 83;
            this.label14.Text = "Labour rate type:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(282, 156);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(62, 13);
            this.label13.TabIndex = 82;
            this.label13.Text = "Stock type:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(260, 129);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(84, 13);
            this.label12.TabIndex = 79;
            this.label12.Text = "Brick price type:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(276, 102);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(68, 13);
            this.label11.TabIndex = 77;
            this.label11.Text = "Wastage %:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(266, 77);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(78, 13);
            this.label10.TabIndex = 76;
            this.label10.Text = "Bricks in pallet:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(234, 51);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(117, 13);
            this.label9.TabIndex = 74;
            this.label9.Text = "Price per 1000 bricks:R";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(270, 25);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(74, 13);
            this.label8.TabIndex = 71;
            this.label8.Text = "Bricks per m2:";
            // 
            // cb_brick_type
            // 
            this.cb_brick_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_brick_type.FormattingEnabled = true;
            this.cb_brick_type.Items.AddRange(new object[] {
            "Sealed",
            "Un-Sealed"});
            this.cb_brick_type.Location = new System.Drawing.Point(350, 207);
            this.cb_brick_type.Name = "cb_brick_type";
            this.cb_brick_type.Size = new System.Drawing.Size(121, 21);
            this.cb_brick_type.Sorted = true;
            this.cb_brick_type.TabIndex = 12;
            // 
            // cb_labour_rate_type
            // 
            this.cb_labour_rate_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_labour_rate_type.FormattingEnabled = true;
            this.cb_labour_rate_type.Location = new System.Drawing.Point(350, 180);
            this.cb_labour_rate_type.Name = "cb_labour_rate_type";
            this.cb_labour_rate_type.Size = new System.Drawing.Size(121, 21);
            this.cb_labour_rate_type.Sorted = true;
            this.cb_labour_rate_type.TabIndex = 11;
            this.cb_labour_rate_type.SelectedIndexChanged += new System.EventHandler(this.cb_labour_rate_type_SelectedIndexChanged);
            // 
            // cb_stock_type
            // 
            this.cb_stock_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_stock_type.FormattingEnabled = true;
            this.cb_stock_type.Location = new System.Drawing.Point(350, 153);
            this.cb_stock_type.Name = "cb_stock_type";
            this.cb_stock_type.Size = new System.Drawing.Size(121, 21);
            this.cb_stock_type.Sorted = true;
            this.cb_stock_type.TabIndex = 10;
            // 
            // cb_brick_price_type
            // 
            this.cb_brick_price_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_brick_price_type.FormattingEnabled = true;
            this.cb_brick_price_type.Items.AddRange(new object[] {
            "Per 1000 bricks",
            "Per m2"});
            this.cb_brick_price_type.Location = new System.Drawing.Point(350, 126);
            this.cb_brick_price_type.Name = "cb_brick_price_type";
            this.cb_brick_price_type.Size = new System.Drawing.Size(121, 21);
            this.cb_brick_price_type.Sorted = true;
            this.cb_brick_price_type.TabIndex = 9;
            // 
            // nud_wastage
            // 
            this.nud_wastage.Location = new System.Drawing.Point(350, 100);
            this.nud_wastage.Name = "nud_wastage";
            this.nud_wastage.Size = new System.Drawing.Size(46, 21);
            this.nud_wastage.TabIndex = 8;
            this.nud_wastage.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // tb_bricks_in_pallet
            // 
            this.tb_bricks_in_pallet.Location = new System.Drawing.Point(350, 74);
            this.tb_bricks_in_pallet.Name = "tb_bricks_in_pallet";
            this.tb_bricks_in_pallet.Size = new System.Drawing.Size(87, 21);
            this.tb_bricks_in_pallet.TabIndex = 7;
            // 
            // tb_bricks_per_1000_bricks
            // 
            this.tb_bricks_per_1000_bricks.Location = new System.Drawing.Point(350, 48);
            this.tb_bricks_per_1000_bricks.Name = "tb_bricks_per_1000_bricks";
            this.tb_bricks_per_1000_bricks.Size = new System.Drawing.Size(87, 21);
            this.tb_bricks_per_1000_bricks.TabIndex = 6;
            // 
            // tb_bricks_per_m2
            // 
            this.tb_bricks_per_m2.Location = new System.Drawing.Point(350, 22);
            this.tb_bricks_per_m2.Name = "tb_bricks_per_m2";
            this.tb_bricks_per_m2.Size = new System.Drawing.Size(87, 21);
            this.tb_bricks_per_m2.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(2, 134);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(61, 13);
            this.label7.TabIndex = 62;
            this.label7.Text = "Comments:";
            // 
            // tb_comments
            // 
            this.tb_comments.Location = new System.Drawing.Point(69, 130);
            this.tb_comments.Name = "tb_comments";
            this.tb_comments.Size = new System.Drawing.Size(146, 107);
            this.tb_comments.TabIndex = 4;
            this.tb_comments.Text = "";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(33, 107);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(30, 13);
            this.label6.TabIndex = 59;
            this.label6.Text = "Size:";
            // 
            // tb_size
            // 
            this.tb_size.Location = new System.Drawing.Point(69, 104);
            this.tb_size.Name = "tb_size";
            this.tb_size.Size = new System.Drawing.Size(146, 21);
            this.tb_size.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(21, 81);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(42, 13);
            this.label5.TabIndex = 56;
            this.label5.Text = "Colour:";
            // 
            // tb_colour
            // 
            this.tb_colour.Location = new System.Drawing.Point(69, 78);
            this.tb_colour.Name = "tb_colour";
            this.tb_colour.Size = new System.Drawing.Size(146, 21);
            this.tb_colour.TabIndex = 2;
            // 
            // tb_type
            // 
            this.tb_type.Location = new System.Drawing.Point(69, 52);
            this.tb_type.Name = "tb_type";
            this.tb_type.Size = new System.Drawing.Size(146, 21);
            this.tb_type.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(28, 55);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 13);
            this.label4.TabIndex = 52;
            this.label4.Text = "Type:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 13);
            this.label3.TabIndex = 50;
            this.label3.Text = "Supplier:";
            // 
            // cb_supplier_selected
            // 
            this.cb_supplier_selected.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_supplier_selected.FormattingEnabled = true;
            this.cb_supplier_selected.Location = new System.Drawing.Point(69, 25);
            this.cb_supplier_selected.Name = "cb_supplier_selected";
            this.cb_supplier_selected.Size = new System.Drawing.Size(121, 21);
            this.cb_supplier_selected.Sorted = true;
            this.cb_supplier_selected.TabIndex = 0;
            // 
            // btn_create_new
            // 
            this.btn_create_new.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_create_new.Location = new System.Drawing.Point(604, 346);
            this.btn_create_new.Name = "btn_create_new";
            this.btn_create_new.Size = new System.Drawing.Size(75, 23);
            this.btn_create_new.TabIndex = 26;
            this.btn_create_new.Text = "Create New";
            this.btn_create_new.UseVisualStyleBackColor = true;
            this.btn_create_new.Click += new System.EventHandler(this.btn_create_new_Click);
            // 
            // btn_close
            // 
            this.btn_close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_close.Location = new System.Drawing.Point(685, 346);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(75, 23);
            this.btn_close.TabIndex = 27;
            this.btn_close.Text = "Close";
            this.btn_close.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(485, 141);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 13);
            this.label1.TabIndex = 97;
            this.label1.Text = "ComLabour R";
            // 
            // tb_RlabourCom
            // 
            this.tb_RlabourCom.Location = new System.Drawing.Point(562, 138);
            this.tb_RlabourCom.Name = "tb_RlabourCom";
            this.tb_RlabourCom.ReadOnly = true;
            this.tb_RlabourCom.Size = new System.Drawing.Size(80, 21);
            this.tb_RlabourCom.TabIndex = 16;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.panel1.Location = new System.Drawing.Point(474, 22);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(5, 246);
            this.panel1.TabIndex = 88;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.panel2.Location = new System.Drawing.Point(223, 24);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(5, 246);
            this.panel2.TabIndex = 88;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(479, 247);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 13);
            this.label2.TabIndex = 99;
            this.label2.Text = "ComCartage R";
            // 
            // tb_Ccartage
            // 
            this.tb_Ccartage.Location = new System.Drawing.Point(562, 244);
            this.tb_Ccartage.Name = "tb_Ccartage";
            this.tb_Ccartage.Size = new System.Drawing.Size(80, 21);
            this.tb_Ccartage.TabIndex = 20;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(180, 70);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(45, 13);
            this.label36.TabIndex = 111;
            this.label36.Text = "0% disc";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(448, 43);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(45, 13);
            this.label26.TabIndex = 110;
            this.label26.Text = "0% disc";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(290, 43);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(77, 13);
            this.label27.TabIndex = 109;
            this.label27.Text = "Commission%:";
            // 
            // tb_comm_0
            // 
            this.tb_comm_0.Location = new System.Drawing.Point(369, 40);
            this.tb_comm_0.Name = "tb_comm_0";
            this.tb_comm_0.Size = new System.Drawing.Size(73, 21);
            this.tb_comm_0.TabIndex = 108;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(449, 70);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(50, 13);
            this.label24.TabIndex = 107;
            this.label24.Text = "R per m2";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(57, 43);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(37, 13);
            this.label22.TabIndex = 106;
            this.label22.Text = "Profit:";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(31, 70);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(67, 13);
            this.label23.TabIndex = 105;
            this.label23.Text = "Over ride%:";
            // 
            // tb_over_ride_0
            // 
            this.tb_over_ride_0.Location = new System.Drawing.Point(100, 67);
            this.tb_over_ride_0.Name = "tb_over_ride_0";
            this.tb_over_ride_0.Size = new System.Drawing.Size(73, 21);
            this.tb_over_ride_0.TabIndex = 104;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(291, 70);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(72, 13);
            this.label25.TabIndex = 103;
            this.label25.Text = "Construction:";
            // 
            // tb_construction
            // 
            this.tb_construction.Location = new System.Drawing.Point(369, 67);
            this.tb_construction.Name = "tb_construction";
            this.tb_construction.Size = new System.Drawing.Size(73, 21);
            this.tb_construction.TabIndex = 102;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(179, 43);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(98, 13);
            this.label28.TabIndex = 101;
            this.label28.Text = "0% disc - R per m2";
            // 
            // tb_profit_res0
            // 
            this.tb_profit_res0.Location = new System.Drawing.Point(100, 40);
            this.tb_profit_res0.Name = "tb_profit_res0";
            this.tb_profit_res0.Size = new System.Drawing.Size(73, 21);
            this.tb_profit_res0.TabIndex = 100;
            // 
            // specialPanel
            // 
            this.specialPanel.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.specialPanel.Controls.Add(this.label29);
            this.specialPanel.Controls.Add(this.tb_profit_res0);
            this.specialPanel.Controls.Add(this.label36);
            this.specialPanel.Controls.Add(this.label28);
            this.specialPanel.Controls.Add(this.label26);
            this.specialPanel.Controls.Add(this.tb_construction);
            this.specialPanel.Controls.Add(this.label27);
            this.specialPanel.Controls.Add(this.label25);
            this.specialPanel.Controls.Add(this.tb_comm_0);
            this.specialPanel.Controls.Add(this.tb_over_ride_0);
            this.specialPanel.Controls.Add(this.label24);
            this.specialPanel.Controls.Add(this.label23);
            this.specialPanel.Controls.Add(this.label22);
            this.specialPanel.Location = new System.Drawing.Point(5, 276);
            this.specialPanel.Name = "specialPanel";
            this.specialPanel.Size = new System.Drawing.Size(511, 101);
            this.specialPanel.TabIndex = 112;
            this.specialPanel.Visible = false;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(229, 9);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(44, 13);
            this.label29.TabIndex = 112;
            this.label29.Text = "Special:";
            // 
            // cbBrickOnlySpecial
            // 
            this.cbBrickOnlySpecial.AutoSize = true;
            this.cbBrickOnlySpecial.Location = new System.Drawing.Point(659, 142);
            this.cbBrickOnlySpecial.Name = "cbBrickOnlySpecial";
            this.cbBrickOnlySpecial.Size = new System.Drawing.Size(122, 17);
            this.cbBrickOnlySpecial.TabIndex = 113;
            this.cbBrickOnlySpecial.Text = "Special on brick only";
            this.cbBrickOnlySpecial.UseVisualStyleBackColor = true;
            this.cbBrickOnlySpecial.CheckedChanged += new System.EventHandler(this.cbBrickOnlySpecial_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panel3.Controls.Add(this.label32);
            this.panel3.Controls.Add(this.label30);
            this.panel3.Controls.Add(this.label31);
            this.panel3.Controls.Add(this.textBox1);
            this.panel3.Controls.Add(this.textBox2);
            this.panel3.Location = new System.Drawing.Point(659, 165);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(165, 106);
            this.panel3.TabIndex = 114;
            this.panel3.Visible = false;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(6, 66);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(60, 13);
            this.label30.TabIndex = 94;
            this.label30.Text = "Wastage R";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(27, 40);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(39, 13);
            this.label31.TabIndex = 93;
            this.label31.Text = "Brick R";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(72, 63);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(80, 21);
            this.textBox1.TabIndex = 92;
            this.textBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBox1_MouseClick);
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(72, 37);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(80, 21);
            this.textBox2.TabIndex = 91;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(57, 8);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(65, 13);
            this.label32.TabIndex = 95;
            this.label32.Text = "Brick Special";
            // 
            // NewStock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_close;
            this.ClientSize = new System.Drawing.Size(854, 389);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.cbBrickOnlySpecial);
            this.Controls.Add(this.specialPanel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tb_Ccartage);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tb_RlabourCom);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.btn_create_new);
            this.Controls.Add(this.dtp_offer_expires);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.dtp_offer_from);
            this.Controls.Add(this.cb_discontinued);
            this.Controls.Add(this.cb_can_plcae_order);
            this.Controls.Add(this.cb_print_on_list);
            this.Controls.Add(this.cb_unavailable);
            this.Controls.Add(this.cb_special);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.tb_Rcartage);
            this.Controls.Add(this.tb_Rwastage);
            this.Controls.Add(this.tb_Rbrick);
            this.Controls.Add(this.tb_RlabourRes);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cb_brick_type);
            this.Controls.Add(this.cb_labour_rate_type);
            this.Controls.Add(this.cb_stock_type);
            this.Controls.Add(this.cb_brick_price_type);
            this.Controls.Add(this.nud_wastage);
            this.Controls.Add(this.tb_bricks_in_pallet);
            this.Controls.Add(this.tb_bricks_per_1000_bricks);
            this.Controls.Add(this.tb_bricks_per_m2);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tb_comments);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tb_size);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tb_colour);
            this.Controls.Add(this.tb_type);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cb_supplier_selected);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "NewStock";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New Stock";
            ((System.ComponentModel.ISupportInitialize)(this.nud_wastage)).EndInit();
            this.specialPanel.ResumeLayout(false);
            this.specialPanel.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DateTimePicker dtp_offer_expires;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.DateTimePicker dtp_offer_from;
        private System.Windows.Forms.CheckBox cb_discontinued;
        private System.Windows.Forms.CheckBox cb_can_plcae_order;
        private System.Windows.Forms.CheckBox cb_print_on_list;
        private System.Windows.Forms.CheckBox cb_unavailable;
        private System.Windows.Forms.CheckBox cb_special;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox tb_Rcartage;
        private System.Windows.Forms.TextBox tb_Rwastage;
        private System.Windows.Forms.TextBox tb_Rbrick;
        private System.Windows.Forms.TextBox tb_RlabourRes;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cb_brick_type;
        private System.Windows.Forms.ComboBox cb_labour_rate_type;
        private System.Windows.Forms.ComboBox cb_stock_type;
        private System.Windows.Forms.ComboBox cb_brick_price_type;
        private System.Windows.Forms.NumericUpDown nud_wastage;
        private System.Windows.Forms.TextBox tb_bricks_in_pallet;
        private System.Windows.Forms.TextBox tb_bricks_per_1000_bricks;
        private System.Windows.Forms.TextBox tb_bricks_per_m2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.RichTextBox tb_comments;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tb_size;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tb_colour;
        private System.Windows.Forms.TextBox tb_type;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cb_supplier_selected;
        private System.Windows.Forms.Button btn_create_new;
        private System.Windows.Forms.Button btn_close;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tb_RlabourCom;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tb_Ccartage;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox tb_comm_0;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox tb_over_ride_0;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox tb_construction;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox tb_profit_res0;
        private System.Windows.Forms.Panel specialPanel;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.CheckBox cbBrickOnlySpecial;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
    }
}
