using System;
using System.Windows.Forms;

namespace RaldeVik.Orders
{
    public partial class OrderWindow
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label100 = new System.Windows.Forms.Label();
            this.cb_title = new System.Windows.Forms.ComboBox();
            this.label101 = new System.Windows.Forms.Label();
            this.tb_name = new System.Windows.Forms.TextBox();
            this.label102 = new System.Windows.Forms.Label();
            this.tb_surname = new System.Windows.Forms.TextBox();
            this.cbIsCompany = new System.Windows.Forms.CheckBox();
            this.label103 = new System.Windows.Forms.Label();
            this.tbCompanyname = new System.Windows.Forms.TextBox();
            this.label104 = new System.Windows.Forms.Label();
            this.tb_tel_home = new System.Windows.Forms.TextBox();
            this.label105 = new System.Windows.Forms.Label();
            this.tb_tel_work = new System.Windows.Forms.TextBox();
            this.label106 = new System.Windows.Forms.Label();
            this.tb_tel_cell = new System.Windows.Forms.TextBox();
            this.label107 = new System.Windows.Forms.Label();
            this.tb_email = new System.Windows.Forms.TextBox();
            this.label108 = new System.Windows.Forms.Label();
            this.tb_vat_number = new System.Windows.Forms.TextBox();
            this.label109 = new System.Windows.Forms.Label();
            this.cb_home_type = new System.Windows.Forms.ComboBox();
            this.label110 = new System.Windows.Forms.Label();
            this.cb_lead_source = new System.Windows.Forms.ComboBox();
            this.label111 = new System.Windows.Forms.Label();
            this.cb_area_to_pave = new System.Windows.Forms.ComboBox();
            this.label112 = new System.Windows.Forms.Label();
            this.tb_number = new System.Windows.Forms.TextBox();
            this.label113 = new System.Windows.Forms.Label();
            this.tb_street = new System.Windows.Forms.TextBox();
            this.label114 = new System.Windows.Forms.Label();
            this.cb_residential_or_commercial = new System.Windows.Forms.ComboBox();
            this.label115 = new System.Windows.Forms.Label();
            this.tb_complex_name = new System.Windows.Forms.TextBox();
            this.label116 = new System.Windows.Forms.Label();
            this.cb_suburb = new System.Windows.Forms.ComboBox();
            this.label117 = new System.Windows.Forms.Label();
            this.cb_town = new System.Windows.Forms.ComboBox();
            this.label118 = new System.Windows.Forms.Label();
            this.tb_address = new System.Windows.Forms.TextBox();
            this.label119 = new System.Windows.Forms.Label();
            this.cb_street_type = new System.Windows.Forms.ComboBox();
            this.panel18 = new System.Windows.Forms.Panel();
            this.cbHasGrass = new System.Windows.Forms.CheckBox();
            this.pnlGrass = new System.Windows.Forms.Panel();
            this.cbSeal = new System.Windows.Forms.CheckBox();
            this.cbJobcancelled = new System.Windows.Forms.CheckBox();
            this.cbSignOffRecieved = new System.Windows.Forms.CheckBox();
            this.cbJobCompleted = new System.Windows.Forms.CheckBox();
            this.label120 = new System.Windows.Forms.Label();
            this.tbContractDate = new System.Windows.Forms.TextBox();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label121 = new System.Windows.Forms.Label();
            this.tbApprovalDate = new System.Windows.Forms.TextBox();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.label122 = new System.Windows.Forms.Label();
            this.tbBricksOnSite = new System.Windows.Forms.TextBox();
            this.dateTimePicker3 = new System.Windows.Forms.DateTimePicker();
            this.label123 = new System.Windows.Forms.Label();
            this.tbStartingDate = new System.Windows.Forms.TextBox();
            this.dateTimePicker4 = new System.Windows.Forms.DateTimePicker();
            this.label124 = new System.Windows.Forms.Label();
            this.tbCompletionDate = new System.Windows.Forms.TextBox();
            this.label125 = new System.Windows.Forms.Label();
            this.tbPendingUntil = new System.Windows.Forms.TextBox();
            this.label126 = new System.Windows.Forms.Label();
            this.tbDueDate = new System.Windows.Forms.TextBox();
            this.label127 = new System.Windows.Forms.Label();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.label128 = new System.Windows.Forms.Label();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.label129 = new System.Windows.Forms.Label();
            this.cbAllocatedToSalesRep = new System.Windows.Forms.ComboBox();
            this.label130 = new System.Windows.Forms.Label();
            this.cbOverRideAllocated = new System.Windows.Forms.ComboBox();
            this.label131 = new System.Windows.Forms.Label();
            this.cbConstructionAllocated = new System.Windows.Forms.ComboBox();
            this.label132 = new System.Windows.Forms.Label();
            this.cb_builders = new System.Windows.Forms.ComboBox();
            this.btn_addBuilder = new System.Windows.Forms.Button();
            this.btn_RemoveBuilder = new System.Windows.Forms.Button();
            this.btnBuilderSchedule = new System.Windows.Forms.Button();
            this.listView1 = new System.Windows.Forms.ListView();
            this.btnsaveOvConComm = new System.Windows.Forms.Button();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.treeView2 = new System.Windows.Forms.TreeView();
            this.label133 = new System.Windows.Forms.Label();
            this.tb_search_code = new System.Windows.Forms.TextBox();
            this.lblStockSelected = new System.Windows.Forms.Label();
            this.btn_add = new System.Windows.Forms.Button();
            this.stockInOrderGrid = new SELTEZA.Grid.SELTEZAGrid();
            this.ExtraStockInOrder_grid = new SELTEZA.Grid.SELTEZAGrid();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btn_order_stock = new System.Windows.Forms.Button();
            this.lblOrderStock = new System.Windows.Forms.Label();
            this.label134 = new System.Windows.Forms.Label();
            this.tb_ovM2toPave = new System.Windows.Forms.TextBox();
            this.label135 = new System.Windows.Forms.Label();
            this.tb_ovM2SoldAt = new System.Windows.Forms.TextBox();
            this.label136 = new System.Windows.Forms.Label();
            this.tb_ovQuantityExtra = new System.Windows.Forms.TextBox();
            this.label137 = new System.Windows.Forms.Label();
            this.tb_ovExtraR = new System.Windows.Forms.TextBox();
            this.label138 = new System.Windows.Forms.Label();
            this.tb_ovTotalExcl = new System.Windows.Forms.TextBox();
            this.label139 = new System.Windows.Forms.Label();
            this.tb_ovTotalIncl = new System.Windows.Forms.TextBox();
            this.label140 = new System.Windows.Forms.Label();
            this.lblContractPrice = new System.Windows.Forms.Label();
            this.nudContractPrice = new System.Windows.Forms.NumericUpDown();
            this.label141 = new System.Windows.Forms.Label();
            this.lblDSalePrice = new System.Windows.Forms.Label();
            this.label142 = new System.Windows.Forms.Label();
            this.lblVAT = new System.Windows.Forms.Label();
            this.label143 = new System.Windows.Forms.Label();
            this.lblPavingTotal = new System.Windows.Forms.Label();
            this.label144 = new System.Windows.Forms.Label();
            this.lblExtraTotal = new System.Windows.Forms.Label();
            this.label145 = new System.Windows.Forms.Label();
            this.lblDiscountGiven = new System.Windows.Forms.Label();
            this.label146 = new System.Windows.Forms.Label();
            this.lblActualMetres = new System.Windows.Forms.Label();
            this.label147 = new System.Windows.Forms.Label();
            this.lblSalvageMetres = new System.Windows.Forms.Label();
            this.label148 = new System.Windows.Forms.Label();
            this.lblDifference = new System.Windows.Forms.Label();
            this.label149 = new System.Windows.Forms.Label();
            this.lblRepSMetres = new System.Windows.Forms.Label();
            this.label150 = new System.Windows.Forms.Label();
            this.tbBalancedTo = new System.Windows.Forms.TextBox();
            this.label151 = new System.Windows.Forms.Label();
            this.lblVOPrc = new System.Windows.Forms.Label();
            this.label152 = new System.Windows.Forms.Label();
            this.nudSalePrice = new System.Windows.Forms.NumericUpDown();
            this.label153 = new System.Windows.Forms.Label();
            this.lblTotalComm = new System.Windows.Forms.Label();
            this.label154 = new System.Windows.Forms.Label();
            this.lblPavingComm = new System.Windows.Forms.Label();
            this.label155 = new System.Windows.Forms.Label();
            this.lblExtraComm = new System.Windows.Forms.Label();
            this.label156 = new System.Windows.Forms.Label();
            this.lblOverQuote = new System.Windows.Forms.Label();
            this.label157 = new System.Windows.Forms.Label();
            this.lblExtraPercent = new System.Windows.Forms.Label();
            this.cbApproveExtraPercent = new System.Windows.Forms.CheckBox();
            this.label158 = new System.Windows.Forms.Label();
            this.lblVOComm = new System.Windows.Forms.Label();
            this.label159 = new System.Windows.Forms.Label();
            this.lblTotalProfit = new System.Windows.Forms.Label();
            this.label160 = new System.Windows.Forms.Label();
            this.lblTotalOverride = new System.Windows.Forms.Label();
            this.label161 = new System.Windows.Forms.Label();
            this.LblTotalConstruction = new System.Windows.Forms.Label();
            this.label162 = new System.Windows.Forms.Label();
            this.lblFu = new System.Windows.Forms.Label();
            this.cbManualFU = new System.Windows.Forms.CheckBox();
            this.label163 = new System.Windows.Forms.Label();
            this.lblDeductions = new System.Windows.Forms.Label();
            this.btnHelpForTotalDeductions = new System.Windows.Forms.Button();
            this.label164 = new System.Windows.Forms.Label();
            this.lblTbo = new System.Windows.Forms.Label();
            this.label165 = new System.Windows.Forms.Label();
            this.lblActProf = new System.Windows.Forms.Label();
            this.btnbalance = new System.Windows.Forms.Button();
            this.btnBreakdown = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnInvoiceBuilder = new System.Windows.Forms.Button();
            this.btnInvoiceSalesRep = new System.Windows.Forms.Button();
            this.btnPayOverride = new System.Windows.Forms.Button();
            this.btnPrintConstruction = new System.Windows.Forms.Button();
            this.btnPrintFunds = new System.Windows.Forms.Button();
            this.btnPrintFu = new System.Windows.Forms.Button();
            this.btnLock = new System.Windows.Forms.Button();
            this.panel28 = new System.Windows.Forms.Panel();
            this.label166 = new System.Windows.Forms.Label();
            this.nud_Payment = new System.Windows.Forms.NumericUpDown();
            this.btn_pay = new System.Windows.Forms.Button();
            this.cbDeposit = new System.Windows.Forms.CheckBox();
            this.pnlDeposit = new System.Windows.Forms.Panel();
            this.label167 = new System.Windows.Forms.Label();
            this.lblDepositPaid = new System.Windows.Forms.Label();
            this.label168 = new System.Windows.Forms.Label();
            this.lblTotalPaid = new System.Windows.Forms.Label();
            this.label169 = new System.Windows.Forms.Label();
            this.lblTotalOPutstanding = new System.Windows.Forms.Label();
            this.listView4 = new System.Windows.Forms.ListView();
            this.cbPetrolPaid = new System.Windows.Forms.CheckBox();
            this.cbBuilderInvoiced = new System.Windows.Forms.CheckBox();
            this.cbSalesRepInvoiced = new System.Windows.Forms.CheckBox();
            this.cbOverridePaid = new System.Windows.Forms.CheckBox();
            this.cbConstructionPaid = new System.Windows.Forms.CheckBox();
            this.cbFundsPaid = new System.Windows.Forms.CheckBox();
            this.btnCreditNiote = new System.Windows.Forms.Button();
            this.label170 = new System.Windows.Forms.Label();
            this.lblCredit = new System.Windows.Forms.Label();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.tb_comments = new System.Windows.Forms.RichTextBox();
            this.label171 = new System.Windows.Forms.Label();
            this.tb_comment = new System.Windows.Forms.TextBox();
            this.btn_add_comment = new System.Windows.Forms.Button();
            this.rtbActualComments = new System.Windows.Forms.RichTextBox();
            this.vo1 = new RaldeVik.Orders.VO();
            this.tvStockRepairs = new System.Windows.Forms.TreeView();
            this.tvExtraRepairs = new System.Windows.Forms.TreeView();
            this.label172 = new System.Windows.Forms.Label();
            this.tbRepairStockCode = new System.Windows.Forms.TextBox();
            this.lblRepairStockFound = new System.Windows.Forms.Label();
            this.label173 = new System.Windows.Forms.Label();
            this.ndRepairQuantity = new System.Windows.Forms.NumericUpDown();
            this.button1 = new System.Windows.Forms.Button();
            this.repairJobsGrid = new SELTEZA.Grid.SELTEZAGrid();
            this.tbRepairComments = new System.Windows.Forms.RichTextBox();
            this.label174 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.label175 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.label176 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.label177 = new System.Windows.Forms.Label();
            this.label89 = new System.Windows.Forms.Label();
            this.label178 = new System.Windows.Forms.Label();
            this.lblRepairCost = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabClient = new System.Windows.Forms.TabPage();
            this.tabStock = new System.Windows.Forms.TabPage();
            this.tabBalance = new System.Windows.Forms.TabPage();
            this.tabPayments = new System.Windows.Forms.TabPage();
            this.tabComments = new System.Windows.Forms.TabPage();
            this.tabVO = new System.Windows.Forms.TabPage();
            this.tabRepairs = new System.Windows.Forms.TabPage();
            this.btn_save = new System.Windows.Forms.Button();
            this.btn_close = new System.Windows.Forms.Button();
            this.btnViewVO = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label100
            // 
            this.label100.Location = new System.Drawing.Point(6, 11);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(110, 20);
            this.label100.Text = "Title";
            this.tabClient.Controls.Add(this.label100);
            // 
            // cb_title
            // 
            this.cb_title.Location = new System.Drawing.Point(121, 8);
            this.cb_title.Name = "cb_title";
            this.cb_title.Size = new System.Drawing.Size(170, 20);
            this.tabClient.Controls.Add(this.cb_title);
            // 
            // label101
            // 
            this.label101.Location = new System.Drawing.Point(6, 37);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(110, 20);
            this.label101.Text = "Name";
            this.tabClient.Controls.Add(this.label101);
            // 
            // tb_name
            // 
            this.tb_name.Location = new System.Drawing.Point(121, 34);
            this.tb_name.Name = "tb_name";
            this.tb_name.Size = new System.Drawing.Size(170, 20);
            this.tabClient.Controls.Add(this.tb_name);
            // 
            // label102
            // 
            this.label102.Location = new System.Drawing.Point(6, 63);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(110, 20);
            this.label102.Text = "Surname";
            this.tabClient.Controls.Add(this.label102);
            // 
            // tb_surname
            // 
            this.tb_surname.Location = new System.Drawing.Point(121, 60);
            this.tb_surname.Name = "tb_surname";
            this.tb_surname.Size = new System.Drawing.Size(170, 20);
            this.tabClient.Controls.Add(this.tb_surname);
            // 
            // cbIsCompany
            // 
            this.cbIsCompany.Location = new System.Drawing.Point(121, 86);
            this.cbIsCompany.Name = "cbIsCompany";
            this.cbIsCompany.Size = new System.Drawing.Size(170, 23);
            this.cbIsCompany.Text = "Company";
            this.tabClient.Controls.Add(this.cbIsCompany);
            // 
            // label103
            // 
            this.label103.Location = new System.Drawing.Point(6, 115);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(110, 20);
            this.label103.Text = "Company name";
            this.tabClient.Controls.Add(this.label103);
            // 
            // tbCompanyname
            // 
            this.tbCompanyname.Location = new System.Drawing.Point(121, 112);
            this.tbCompanyname.Name = "tbCompanyname";
            this.tbCompanyname.Size = new System.Drawing.Size(170, 20);
            this.tabClient.Controls.Add(this.tbCompanyname);
            // 
            // label104
            // 
            this.label104.Location = new System.Drawing.Point(6, 141);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(110, 20);
            this.label104.Text = "Tel home";
            this.tabClient.Controls.Add(this.label104);
            // 
            // tb_tel_home
            // 
            this.tb_tel_home.Location = new System.Drawing.Point(121, 138);
            this.tb_tel_home.Name = "tb_tel_home";
            this.tb_tel_home.Size = new System.Drawing.Size(170, 20);
            this.tabClient.Controls.Add(this.tb_tel_home);
            // 
            // label105
            // 
            this.label105.Location = new System.Drawing.Point(6, 167);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(110, 20);
            this.label105.Text = "Tel work";
            this.tabClient.Controls.Add(this.label105);
            // 
            // tb_tel_work
            // 
            this.tb_tel_work.Location = new System.Drawing.Point(121, 164);
            this.tb_tel_work.Name = "tb_tel_work";
            this.tb_tel_work.Size = new System.Drawing.Size(170, 20);
            this.tabClient.Controls.Add(this.tb_tel_work);
            // 
            // label106
            // 
            this.label106.Location = new System.Drawing.Point(6, 193);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(110, 20);
            this.label106.Text = "Tel cell";
            this.tabClient.Controls.Add(this.label106);
            // 
            // tb_tel_cell
            // 
            this.tb_tel_cell.Location = new System.Drawing.Point(121, 190);
            this.tb_tel_cell.Name = "tb_tel_cell";
            this.tb_tel_cell.Size = new System.Drawing.Size(170, 20);
            this.tabClient.Controls.Add(this.tb_tel_cell);
            // 
            // label107
            // 
            this.label107.Location = new System.Drawing.Point(6, 219);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(110, 20);
            this.label107.Text = "E-mail";
            this.tabClient.Controls.Add(this.label107);
            // 
            // tb_email
            // 
            this.tb_email.Location = new System.Drawing.Point(121, 216);
            this.tb_email.Name = "tb_email";
            this.tb_email.Size = new System.Drawing.Size(170, 20);
            this.tabClient.Controls.Add(this.tb_email);
            // 
            // label108
            // 
            this.label108.Location = new System.Drawing.Point(6, 245);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(110, 20);
            this.label108.Text = "VAT number";
            this.tabClient.Controls.Add(this.label108);
            // 
            // tb_vat_number
            // 
            this.tb_vat_number.Location = new System.Drawing.Point(121, 242);
            this.tb_vat_number.Name = "tb_vat_number";
            this.tb_vat_number.Size = new System.Drawing.Size(170, 20);
            this.tabClient.Controls.Add(this.tb_vat_number);
            // 
            // label109
            // 
            this.label109.Location = new System.Drawing.Point(6, 271);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(110, 20);
            this.label109.Text = "Home type";
            this.tabClient.Controls.Add(this.label109);
            // 
            // cb_home_type
            // 
            this.cb_home_type.Location = new System.Drawing.Point(121, 268);
            this.cb_home_type.Name = "cb_home_type";
            this.cb_home_type.Size = new System.Drawing.Size(170, 20);
            this.tabClient.Controls.Add(this.cb_home_type);
            // 
            // label110
            // 
            this.label110.Location = new System.Drawing.Point(6, 297);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(110, 20);
            this.label110.Text = "Lead source";
            this.tabClient.Controls.Add(this.label110);
            // 
            // cb_lead_source
            // 
            this.cb_lead_source.Location = new System.Drawing.Point(121, 294);
            this.cb_lead_source.Name = "cb_lead_source";
            this.cb_lead_source.Size = new System.Drawing.Size(170, 20);
            this.tabClient.Controls.Add(this.cb_lead_source);
            // 
            // label111
            // 
            this.label111.Location = new System.Drawing.Point(6, 323);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(110, 20);
            this.label111.Text = "Area to pave";
            this.tabClient.Controls.Add(this.label111);
            // 
            // cb_area_to_pave
            // 
            this.cb_area_to_pave.Location = new System.Drawing.Point(121, 320);
            this.cb_area_to_pave.Name = "cb_area_to_pave";
            this.cb_area_to_pave.Size = new System.Drawing.Size(170, 20);
            this.tabClient.Controls.Add(this.cb_area_to_pave);
            // 
            // label112
            // 
            this.label112.Location = new System.Drawing.Point(306, 11);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(110, 20);
            this.label112.Text = "Street number";
            this.tabClient.Controls.Add(this.label112);
            // 
            // tb_number
            // 
            this.tb_number.Location = new System.Drawing.Point(421, 8);
            this.tb_number.Name = "tb_number";
            this.tb_number.Size = new System.Drawing.Size(170, 20);
            this.tabClient.Controls.Add(this.tb_number);
            // 
            // label113
            // 
            this.label113.Location = new System.Drawing.Point(306, 37);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(110, 20);
            this.label113.Text = "Street";
            this.tabClient.Controls.Add(this.label113);
            // 
            // tb_street
            // 
            this.tb_street.Location = new System.Drawing.Point(421, 34);
            this.tb_street.Name = "tb_street";
            this.tb_street.Size = new System.Drawing.Size(170, 20);
            this.tabClient.Controls.Add(this.tb_street);
            // 
            // label114
            // 
            this.label114.Location = new System.Drawing.Point(306, 63);
            this.label114.Name = "label114";
            this.label114.Size = new System.Drawing.Size(110, 20);
            this.label114.Text = "Street type";
            this.tabClient.Controls.Add(this.label114);
            // 
            // cb_residential_or_commercial
            // 
            this.cb_residential_or_commercial.Location = new System.Drawing.Point(421, 60);
            this.cb_residential_or_commercial.Name = "cb_residential_or_commercial";
            this.cb_residential_or_commercial.Size = new System.Drawing.Size(170, 20);
            this.tabClient.Controls.Add(this.cb_residential_or_commercial);
            // 
            // label115
            // 
            this.label115.Location = new System.Drawing.Point(306, 89);
            this.label115.Name = "label115";
            this.label115.Size = new System.Drawing.Size(110, 20);
            this.label115.Text = "Complex";
            this.tabClient.Controls.Add(this.label115);
            // 
            // tb_complex_name
            // 
            this.tb_complex_name.Location = new System.Drawing.Point(421, 86);
            this.tb_complex_name.Name = "tb_complex_name";
            this.tb_complex_name.Size = new System.Drawing.Size(170, 20);
            this.tabClient.Controls.Add(this.tb_complex_name);
            // 
            // label116
            // 
            this.label116.Location = new System.Drawing.Point(306, 115);
            this.label116.Name = "label116";
            this.label116.Size = new System.Drawing.Size(110, 20);
            this.label116.Text = "Area";
            this.tabClient.Controls.Add(this.label116);
            // 
            // cb_suburb
            // 
            this.cb_suburb.Location = new System.Drawing.Point(421, 112);
            this.cb_suburb.Name = "cb_suburb";
            this.cb_suburb.Size = new System.Drawing.Size(170, 20);
            this.tabClient.Controls.Add(this.cb_suburb);
            // 
            // label117
            // 
            this.label117.Location = new System.Drawing.Point(306, 141);
            this.label117.Name = "label117";
            this.label117.Size = new System.Drawing.Size(110, 20);
            this.label117.Text = "Suburb";
            this.tabClient.Controls.Add(this.label117);
            // 
            // cb_town
            // 
            this.cb_town.Location = new System.Drawing.Point(421, 138);
            this.cb_town.Name = "cb_town";
            this.cb_town.Size = new System.Drawing.Size(170, 20);
            this.tabClient.Controls.Add(this.cb_town);
            // 
            // label118
            // 
            this.label118.Location = new System.Drawing.Point(306, 167);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(110, 20);
            this.label118.Text = "Address";
            this.tabClient.Controls.Add(this.label118);
            // 
            // tb_address
            // 
            this.tb_address.Location = new System.Drawing.Point(421, 164);
            this.tb_address.Name = "tb_address";
            this.tb_address.Size = new System.Drawing.Size(170, 20);
            this.tabClient.Controls.Add(this.tb_address);
            // 
            // label119
            // 
            this.label119.Location = new System.Drawing.Point(306, 193);
            this.label119.Name = "label119";
            this.label119.Size = new System.Drawing.Size(110, 20);
            this.label119.Text = "Res./Comm.";
            this.tabClient.Controls.Add(this.label119);
            // 
            // cb_street_type
            // 
            this.cb_street_type.Location = new System.Drawing.Point(421, 190);
            this.cb_street_type.Name = "cb_street_type";
            this.cb_street_type.Size = new System.Drawing.Size(170, 20);
            this.tabClient.Controls.Add(this.cb_street_type);
            // 
            // panel18
            // 
            this.panel18.Location = new System.Drawing.Point(421, 216);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(170, 8);
            this.tabClient.Controls.Add(this.panel18);
            // 
            // cbHasGrass
            // 
            this.cbHasGrass.Location = new System.Drawing.Point(421, 230);
            this.cbHasGrass.Name = "cbHasGrass";
            this.cbHasGrass.Size = new System.Drawing.Size(170, 23);
            this.cbHasGrass.Text = "Has grass";
            this.tabClient.Controls.Add(this.cbHasGrass);
            // 
            // pnlGrass
            // 
            this.pnlGrass.Location = new System.Drawing.Point(421, 256);
            this.pnlGrass.Name = "pnlGrass";
            this.pnlGrass.Size = new System.Drawing.Size(170, 8);
            this.tabClient.Controls.Add(this.pnlGrass);
            // 
            // cbSeal
            // 
            this.cbSeal.Location = new System.Drawing.Point(421, 270);
            this.cbSeal.Name = "cbSeal";
            this.cbSeal.Size = new System.Drawing.Size(170, 23);
            this.cbSeal.Text = "Sealed";
            this.tabClient.Controls.Add(this.cbSeal);
            // 
            // cbJobcancelled
            // 
            this.cbJobcancelled.Location = new System.Drawing.Point(421, 296);
            this.cbJobcancelled.Name = "cbJobcancelled";
            this.cbJobcancelled.Size = new System.Drawing.Size(170, 23);
            this.cbJobcancelled.Text = "Cancel order";
            this.tabClient.Controls.Add(this.cbJobcancelled);
            // 
            // cbSignOffRecieved
            // 
            this.cbSignOffRecieved.Location = new System.Drawing.Point(421, 322);
            this.cbSignOffRecieved.Name = "cbSignOffRecieved";
            this.cbSignOffRecieved.Size = new System.Drawing.Size(170, 23);
            this.cbSignOffRecieved.Text = "Sign off received";
            this.tabClient.Controls.Add(this.cbSignOffRecieved);
            // 
            // cbJobCompleted
            // 
            this.cbJobCompleted.Location = new System.Drawing.Point(421, 348);
            this.cbJobCompleted.Name = "cbJobCompleted";
            this.cbJobCompleted.Size = new System.Drawing.Size(170, 23);
            this.cbJobCompleted.Text = "Job completed";
            this.tabClient.Controls.Add(this.cbJobCompleted);
            // 
            // label120
            // 
            this.label120.Location = new System.Drawing.Point(606, 11);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(110, 20);
            this.label120.Text = "Contract date";
            this.tabClient.Controls.Add(this.label120);
            // 
            // tbContractDate
            // 
            this.tbContractDate.Location = new System.Drawing.Point(721, 8);
            this.tbContractDate.Name = "tbContractDate";
            this.tbContractDate.Size = new System.Drawing.Size(170, 20);
            this.tabClient.Controls.Add(this.tbContractDate);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(721, 34);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(170, 20);
            this.tabClient.Controls.Add(this.dateTimePicker1);
            // 
            // label121
            // 
            this.label121.Location = new System.Drawing.Point(606, 63);
            this.label121.Name = "label121";
            this.label121.Size = new System.Drawing.Size(110, 20);
            this.label121.Text = "Approval date";
            this.tabClient.Controls.Add(this.label121);
            // 
            // tbApprovalDate
            // 
            this.tbApprovalDate.Location = new System.Drawing.Point(721, 60);
            this.tbApprovalDate.Name = "tbApprovalDate";
            this.tbApprovalDate.Size = new System.Drawing.Size(170, 20);
            this.tabClient.Controls.Add(this.tbApprovalDate);
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Location = new System.Drawing.Point(721, 86);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(170, 20);
            this.tabClient.Controls.Add(this.dateTimePicker2);
            // 
            // label122
            // 
            this.label122.Location = new System.Drawing.Point(606, 115);
            this.label122.Name = "label122";
            this.label122.Size = new System.Drawing.Size(110, 20);
            this.label122.Text = "Bricks on site";
            this.tabClient.Controls.Add(this.label122);
            // 
            // tbBricksOnSite
            // 
            this.tbBricksOnSite.Location = new System.Drawing.Point(721, 112);
            this.tbBricksOnSite.Name = "tbBricksOnSite";
            this.tbBricksOnSite.Size = new System.Drawing.Size(170, 20);
            this.tabClient.Controls.Add(this.tbBricksOnSite);
            // 
            // dateTimePicker3
            // 
            this.dateTimePicker3.Location = new System.Drawing.Point(721, 138);
            this.dateTimePicker3.Name = "dateTimePicker3";
            this.dateTimePicker3.Size = new System.Drawing.Size(170, 20);
            this.tabClient.Controls.Add(this.dateTimePicker3);
            // 
            // label123
            // 
            this.label123.Location = new System.Drawing.Point(606, 167);
            this.label123.Name = "label123";
            this.label123.Size = new System.Drawing.Size(110, 20);
            this.label123.Text = "Starting date";
            this.tabClient.Controls.Add(this.label123);
            // 
            // tbStartingDate
            // 
            this.tbStartingDate.Location = new System.Drawing.Point(721, 164);
            this.tbStartingDate.Name = "tbStartingDate";
            this.tbStartingDate.Size = new System.Drawing.Size(170, 20);
            this.tabClient.Controls.Add(this.tbStartingDate);
            // 
            // dateTimePicker4
            // 
            this.dateTimePicker4.Location = new System.Drawing.Point(721, 190);
            this.dateTimePicker4.Name = "dateTimePicker4";
            this.dateTimePicker4.Size = new System.Drawing.Size(170, 20);
            this.tabClient.Controls.Add(this.dateTimePicker4);
            // 
            // label124
            // 
            this.label124.Location = new System.Drawing.Point(606, 219);
            this.label124.Name = "label124";
            this.label124.Size = new System.Drawing.Size(110, 20);
            this.label124.Text = "Completion date";
            this.tabClient.Controls.Add(this.label124);
            // 
            // tbCompletionDate
            // 
            this.tbCompletionDate.Location = new System.Drawing.Point(721, 216);
            this.tbCompletionDate.Name = "tbCompletionDate";
            this.tbCompletionDate.Size = new System.Drawing.Size(170, 20);
            this.tabClient.Controls.Add(this.tbCompletionDate);
            // 
            // label125
            // 
            this.label125.Location = new System.Drawing.Point(606, 245);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(110, 20);
            this.label125.Text = "Pending until";
            this.tabClient.Controls.Add(this.label125);
            // 
            // tbPendingUntil
            // 
            this.tbPendingUntil.Location = new System.Drawing.Point(721, 242);
            this.tbPendingUntil.Name = "tbPendingUntil";
            this.tbPendingUntil.Size = new System.Drawing.Size(170, 20);
            this.tabClient.Controls.Add(this.tbPendingUntil);
            // 
            // label126
            // 
            this.label126.Location = new System.Drawing.Point(606, 271);
            this.label126.Name = "label126";
            this.label126.Size = new System.Drawing.Size(110, 20);
            this.label126.Text = "Due date";
            this.tabClient.Controls.Add(this.label126);
            // 
            // tbDueDate
            // 
            this.tbDueDate.Location = new System.Drawing.Point(721, 268);
            this.tbDueDate.Name = "tbDueDate";
            this.tbDueDate.Size = new System.Drawing.Size(170, 20);
            this.tabClient.Controls.Add(this.tbDueDate);
            // 
            // label127
            // 
            this.label127.Location = new System.Drawing.Point(606, 297);
            this.label127.Name = "label127";
            this.label127.Size = new System.Drawing.Size(110, 20);
            this.label127.Text = "Guarantee from";
            this.tabClient.Controls.Add(this.label127);
            // 
            // textBox9
            // 
            this.textBox9.Location = new System.Drawing.Point(721, 294);
            this.textBox9.Name = "textBox9";
            this.textBox9.Size = new System.Drawing.Size(170, 20);
            this.tabClient.Controls.Add(this.textBox9);
            // 
            // label128
            // 
            this.label128.Location = new System.Drawing.Point(606, 323);
            this.label128.Name = "label128";
            this.label128.Size = new System.Drawing.Size(110, 20);
            this.label128.Text = "Guarantee to";
            this.tabClient.Controls.Add(this.label128);
            // 
            // textBox10
            // 
            this.textBox10.Location = new System.Drawing.Point(721, 320);
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new System.Drawing.Size(170, 20);
            this.tabClient.Controls.Add(this.textBox10);
            // 
            // label129
            // 
            this.label129.Location = new System.Drawing.Point(906, 11);
            this.label129.Name = "label129";
            this.label129.Size = new System.Drawing.Size(110, 20);
            this.label129.Text = "Sales rep";
            this.tabClient.Controls.Add(this.label129);
            // 
            // cbAllocatedToSalesRep
            // 
            this.cbAllocatedToSalesRep.Location = new System.Drawing.Point(1021, 8);
            this.cbAllocatedToSalesRep.Name = "cbAllocatedToSalesRep";
            this.cbAllocatedToSalesRep.Size = new System.Drawing.Size(170, 20);
            this.tabClient.Controls.Add(this.cbAllocatedToSalesRep);
            // 
            // label130
            // 
            this.label130.Location = new System.Drawing.Point(906, 37);
            this.label130.Name = "label130";
            this.label130.Size = new System.Drawing.Size(110, 20);
            this.label130.Text = "Override";
            this.tabClient.Controls.Add(this.label130);
            // 
            // cbOverRideAllocated
            // 
            this.cbOverRideAllocated.Location = new System.Drawing.Point(1021, 34);
            this.cbOverRideAllocated.Name = "cbOverRideAllocated";
            this.cbOverRideAllocated.Size = new System.Drawing.Size(170, 20);
            this.tabClient.Controls.Add(this.cbOverRideAllocated);
            // 
            // label131
            // 
            this.label131.Location = new System.Drawing.Point(906, 63);
            this.label131.Name = "label131";
            this.label131.Size = new System.Drawing.Size(110, 20);
            this.label131.Text = "Construction";
            this.tabClient.Controls.Add(this.label131);
            // 
            // cbConstructionAllocated
            // 
            this.cbConstructionAllocated.Location = new System.Drawing.Point(1021, 60);
            this.cbConstructionAllocated.Name = "cbConstructionAllocated";
            this.cbConstructionAllocated.Size = new System.Drawing.Size(170, 20);
            this.tabClient.Controls.Add(this.cbConstructionAllocated);
            // 
            // label132
            // 
            this.label132.Location = new System.Drawing.Point(906, 89);
            this.label132.Name = "label132";
            this.label132.Size = new System.Drawing.Size(110, 20);
            this.label132.Text = "Builder";
            this.tabClient.Controls.Add(this.label132);
            // 
            // cb_builders
            // 
            this.cb_builders.Location = new System.Drawing.Point(1021, 86);
            this.cb_builders.Name = "cb_builders";
            this.cb_builders.Size = new System.Drawing.Size(170, 20);
            this.tabClient.Controls.Add(this.cb_builders);
            // 
            // btn_addBuilder
            // 
            this.btn_addBuilder.Location = new System.Drawing.Point(1021, 112);
            this.btn_addBuilder.Name = "btn_addBuilder";
            this.btn_addBuilder.Size = new System.Drawing.Size(170, 23);
            this.btn_addBuilder.Text = "Add builder";
            this.tabClient.Controls.Add(this.btn_addBuilder);
            // 
            // btn_RemoveBuilder
            // 
            this.btn_RemoveBuilder.Location = new System.Drawing.Point(1021, 138);
            this.btn_RemoveBuilder.Name = "btn_RemoveBuilder";
            this.btn_RemoveBuilder.Size = new System.Drawing.Size(170, 23);
            this.btn_RemoveBuilder.Text = "Remove builder";
            this.tabClient.Controls.Add(this.btn_RemoveBuilder);
            // 
            // btnBuilderSchedule
            // 
            this.btnBuilderSchedule.Location = new System.Drawing.Point(906, 112);
            this.btnBuilderSchedule.Name = "btnBuilderSchedule";
            this.btnBuilderSchedule.Size = new System.Drawing.Size(110, 23);
            this.btnBuilderSchedule.Text = "Builder schedule";
            this.btnBuilderSchedule.Click += new System.EventHandler(this.btnBuilderSchedule_Click);
            this.tabClient.Controls.Add(this.btnBuilderSchedule);
            // 
            // listView1
            // 
            this.listView1.Location = new System.Drawing.Point(906, 164);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(290, 80);
            this.tabClient.Controls.Add(this.listView1);
            // 
            // btnsaveOvConComm
            // 
            this.btnsaveOvConComm.Location = new System.Drawing.Point(1021, 250);
            this.btnsaveOvConComm.Name = "btnsaveOvConComm";
            this.btnsaveOvConComm.Size = new System.Drawing.Size(170, 23);
            this.btnsaveOvConComm.Text = "Save allocation";
            this.tabClient.Controls.Add(this.btnsaveOvConComm);
            // 
            // treeView1
            // 
            this.treeView1.Location = new System.Drawing.Point(6, 8);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(290, 200);
            this.tabStock.Controls.Add(this.treeView1);
            // 
            // treeView2
            // 
            this.treeView2.Location = new System.Drawing.Point(6, 214);
            this.treeView2.Name = "treeView2";
            this.treeView2.Size = new System.Drawing.Size(290, 150);
            this.tabStock.Controls.Add(this.treeView2);
            // 
            // label133
            // 
            this.label133.Location = new System.Drawing.Point(6, 373);
            this.label133.Name = "label133";
            this.label133.Size = new System.Drawing.Size(110, 20);
            this.label133.Text = "Stock code";
            this.tabStock.Controls.Add(this.label133);
            // 
            // tb_search_code
            // 
            this.tb_search_code.Location = new System.Drawing.Point(121, 370);
            this.tb_search_code.Name = "tb_search_code";
            this.tb_search_code.Size = new System.Drawing.Size(170, 20);
            this.tabStock.Controls.Add(this.tb_search_code);
            // 
            // lblStockSelected
            // 
            this.lblStockSelected.Location = new System.Drawing.Point(6, 396);
            this.lblStockSelected.Name = "lblStockSelected";
            this.lblStockSelected.Size = new System.Drawing.Size(290, 20);
            this.lblStockSelected.Text = "Stock selected:";
            this.tabStock.Controls.Add(this.lblStockSelected);
            // 
            // btn_add
            // 
            this.btn_add.Location = new System.Drawing.Point(121, 422);
            this.btn_add.Name = "btn_add";
            this.btn_add.Size = new System.Drawing.Size(170, 23);
            this.btn_add.Text = "Add stock";
            this.tabStock.Controls.Add(this.btn_add);
            // 
            // stockInOrderGrid
            // 
            this.stockInOrderGrid.Location = new System.Drawing.Point(306, 8);
            this.stockInOrderGrid.Name = "stockInOrderGrid";
            this.stockInOrderGrid.Size = new System.Drawing.Size(660, 190);
            this.tabStock.Controls.Add(this.stockInOrderGrid);
            // 
            // ExtraStockInOrder_grid
            // 
            this.ExtraStockInOrder_grid.Location = new System.Drawing.Point(306, 204);
            this.ExtraStockInOrder_grid.Name = "ExtraStockInOrder_grid";
            this.ExtraStockInOrder_grid.Size = new System.Drawing.Size(660, 150);
            this.tabStock.Controls.Add(this.ExtraStockInOrder_grid);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(421, 360);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(170, 23);
            this.btnRemove.Text = "Remove line";
            this.tabStock.Controls.Add(this.btnRemove);
            // 
            // btn_order_stock
            // 
            this.btn_order_stock.Location = new System.Drawing.Point(421, 386);
            this.btn_order_stock.Name = "btn_order_stock";
            this.btn_order_stock.Size = new System.Drawing.Size(170, 23);
            this.btn_order_stock.Text = "Order stock";
            this.tabStock.Controls.Add(this.btn_order_stock);
            // 
            // lblOrderStock
            // 
            this.lblOrderStock.Location = new System.Drawing.Point(306, 412);
            this.lblOrderStock.Name = "lblOrderStock";
            this.lblOrderStock.Size = new System.Drawing.Size(290, 20);
            this.lblOrderStock.Text = "Stock to order not set up";
            this.tabStock.Controls.Add(this.lblOrderStock);
            // 
            // label134
            // 
            this.label134.Location = new System.Drawing.Point(976, 11);
            this.label134.Name = "label134";
            this.label134.Size = new System.Drawing.Size(110, 20);
            this.label134.Text = "M2 to pave";
            this.tabStock.Controls.Add(this.label134);
            // 
            // tb_ovM2toPave
            // 
            this.tb_ovM2toPave.Location = new System.Drawing.Point(1091, 8);
            this.tb_ovM2toPave.Name = "tb_ovM2toPave";
            this.tb_ovM2toPave.Size = new System.Drawing.Size(170, 20);
            this.tabStock.Controls.Add(this.tb_ovM2toPave);
            // 
            // label135
            // 
            this.label135.Location = new System.Drawing.Point(976, 37);
            this.label135.Name = "label135";
            this.label135.Size = new System.Drawing.Size(110, 20);
            this.label135.Text = "Paving R";
            this.tabStock.Controls.Add(this.label135);
            // 
            // tb_ovM2SoldAt
            // 
            this.tb_ovM2SoldAt.Location = new System.Drawing.Point(1091, 34);
            this.tb_ovM2SoldAt.Name = "tb_ovM2SoldAt";
            this.tb_ovM2SoldAt.Size = new System.Drawing.Size(170, 20);
            this.tabStock.Controls.Add(this.tb_ovM2SoldAt);
            // 
            // label136
            // 
            this.label136.Location = new System.Drawing.Point(976, 63);
            this.label136.Name = "label136";
            this.label136.Size = new System.Drawing.Size(110, 20);
            this.label136.Text = "Extra quantity";
            this.tabStock.Controls.Add(this.label136);
            // 
            // tb_ovQuantityExtra
            // 
            this.tb_ovQuantityExtra.Location = new System.Drawing.Point(1091, 60);
            this.tb_ovQuantityExtra.Name = "tb_ovQuantityExtra";
            this.tb_ovQuantityExtra.Size = new System.Drawing.Size(170, 20);
            this.tabStock.Controls.Add(this.tb_ovQuantityExtra);
            // 
            // label137
            // 
            this.label137.Location = new System.Drawing.Point(976, 89);
            this.label137.Name = "label137";
            this.label137.Size = new System.Drawing.Size(110, 20);
            this.label137.Text = "Extras R";
            this.tabStock.Controls.Add(this.label137);
            // 
            // tb_ovExtraR
            // 
            this.tb_ovExtraR.Location = new System.Drawing.Point(1091, 86);
            this.tb_ovExtraR.Name = "tb_ovExtraR";
            this.tb_ovExtraR.Size = new System.Drawing.Size(170, 20);
            this.tabStock.Controls.Add(this.tb_ovExtraR);
            // 
            // label138
            // 
            this.label138.Location = new System.Drawing.Point(976, 115);
            this.label138.Name = "label138";
            this.label138.Size = new System.Drawing.Size(110, 20);
            this.label138.Text = "Total excl.";
            this.tabStock.Controls.Add(this.label138);
            // 
            // tb_ovTotalExcl
            // 
            this.tb_ovTotalExcl.Location = new System.Drawing.Point(1091, 112);
            this.tb_ovTotalExcl.Name = "tb_ovTotalExcl";
            this.tb_ovTotalExcl.Size = new System.Drawing.Size(170, 20);
            this.tabStock.Controls.Add(this.tb_ovTotalExcl);
            // 
            // label139
            // 
            this.label139.Location = new System.Drawing.Point(976, 141);
            this.label139.Name = "label139";
            this.label139.Size = new System.Drawing.Size(110, 20);
            this.label139.Text = "Total incl.";
            this.tabStock.Controls.Add(this.label139);
            // 
            // tb_ovTotalIncl
            // 
            this.tb_ovTotalIncl.Location = new System.Drawing.Point(1091, 138);
            this.tb_ovTotalIncl.Name = "tb_ovTotalIncl";
            this.tb_ovTotalIncl.Size = new System.Drawing.Size(170, 20);
            this.tabStock.Controls.Add(this.tb_ovTotalIncl);
            // 
            // label140
            // 
            this.label140.Location = new System.Drawing.Point(6, 11);
            this.label140.Name = "label140";
            this.label140.Size = new System.Drawing.Size(110, 20);
            this.label140.Text = "Contract price";
            this.tabBalance.Controls.Add(this.label140);
            // 
            // lblContractPrice
            // 
            this.lblContractPrice.Location = new System.Drawing.Point(121, 11);
            this.lblContractPrice.Name = "lblContractPrice";
            this.lblContractPrice.Size = new System.Drawing.Size(170, 20);
            this.lblContractPrice.Text = "0";
            this.tabBalance.Controls.Add(this.lblContractPrice);
            // 
            // nudContractPrice
            // 
            this.nudContractPrice.Location = new System.Drawing.Point(121, 34);
            this.nudContractPrice.Name = "nudContractPrice";
            this.nudContractPrice.Size = new System.Drawing.Size(170, 20);
            this.tabBalance.Controls.Add(this.nudContractPrice);
            // 
            // label141
            // 
            this.label141.Location = new System.Drawing.Point(6, 63);
            this.label141.Name = "label141";
            this.label141.Size = new System.Drawing.Size(110, 20);
            this.label141.Text = "Sale price";
            this.tabBalance.Controls.Add(this.label141);
            // 
            // lblDSalePrice
            // 
            this.lblDSalePrice.Location = new System.Drawing.Point(121, 63);
            this.lblDSalePrice.Name = "lblDSalePrice";
            this.lblDSalePrice.Size = new System.Drawing.Size(170, 20);
            this.lblDSalePrice.Text = "0";
            this.tabBalance.Controls.Add(this.lblDSalePrice);
            // 
            // label142
            // 
            this.label142.Location = new System.Drawing.Point(6, 89);
            this.label142.Name = "label142";
            this.label142.Size = new System.Drawing.Size(110, 20);
            this.label142.Text = "VAT";
            this.tabBalance.Controls.Add(this.label142);
            // 
            // lblVAT
            // 
            this.lblVAT.Location = new System.Drawing.Point(121, 89);
            this.lblVAT.Name = "lblVAT";
            this.lblVAT.Size = new System.Drawing.Size(170, 20);
            this.lblVAT.Text = "0";
            this.tabBalance.Controls.Add(this.lblVAT);
            // 
            // label143
            // 
            this.label143.Location = new System.Drawing.Point(6, 115);
            this.label143.Name = "label143";
            this.label143.Size = new System.Drawing.Size(110, 20);
            this.label143.Text = "Paving total";
            this.tabBalance.Controls.Add(this.label143);
            // 
            // lblPavingTotal
            // 
            this.lblPavingTotal.Location = new System.Drawing.Point(121, 115);
            this.lblPavingTotal.Name = "lblPavingTotal";
            this.lblPavingTotal.Size = new System.Drawing.Size(170, 20);
            this.lblPavingTotal.Text = "0";
            this.tabBalance.Controls.Add(this.lblPavingTotal);
            // 
            // label144
            // 
            this.label144.Location = new System.Drawing.Point(6, 141);
            this.label144.Name = "label144";
            this.label144.Size = new System.Drawing.Size(110, 20);
            this.label144.Text = "Extra total";
            this.tabBalance.Controls.Add(this.label144);
            // 
            // lblExtraTotal
            // 
            this.lblExtraTotal.Location = new System.Drawing.Point(121, 141);
            this.lblExtraTotal.Name = "lblExtraTotal";
            this.lblExtraTotal.Size = new System.Drawing.Size(170, 20);
            this.lblExtraTotal.Text = "0";
            this.tabBalance.Controls.Add(this.lblExtraTotal);
            // 
            // label145
            // 
            this.label145.Location = new System.Drawing.Point(6, 167);
            this.label145.Name = "label145";
            this.label145.Size = new System.Drawing.Size(110, 20);
            this.label145.Text = "Discount given";
            this.tabBalance.Controls.Add(this.label145);
            // 
            // lblDiscountGiven
            // 
            this.lblDiscountGiven.Location = new System.Drawing.Point(121, 167);
            this.lblDiscountGiven.Name = "lblDiscountGiven";
            this.lblDiscountGiven.Size = new System.Drawing.Size(170, 20);
            this.lblDiscountGiven.Text = "0";
            this.tabBalance.Controls.Add(this.lblDiscountGiven);
            // 
            // label146
            // 
            this.label146.Location = new System.Drawing.Point(6, 193);
            this.label146.Name = "label146";
            this.label146.Size = new System.Drawing.Size(110, 20);
            this.label146.Text = "Actual metres";
            this.tabBalance.Controls.Add(this.label146);
            // 
            // lblActualMetres
            // 
            this.lblActualMetres.Location = new System.Drawing.Point(121, 193);
            this.lblActualMetres.Name = "lblActualMetres";
            this.lblActualMetres.Size = new System.Drawing.Size(170, 20);
            this.lblActualMetres.Text = "0";
            this.tabBalance.Controls.Add(this.lblActualMetres);
            // 
            // label147
            // 
            this.label147.Location = new System.Drawing.Point(6, 219);
            this.label147.Name = "label147";
            this.label147.Size = new System.Drawing.Size(110, 20);
            this.label147.Text = "Salvage metres";
            this.tabBalance.Controls.Add(this.label147);
            // 
            // lblSalvageMetres
            // 
            this.lblSalvageMetres.Location = new System.Drawing.Point(121, 219);
            this.lblSalvageMetres.Name = "lblSalvageMetres";
            this.lblSalvageMetres.Size = new System.Drawing.Size(170, 20);
            this.lblSalvageMetres.Text = "0";
            this.tabBalance.Controls.Add(this.lblSalvageMetres);
            // 
            // label148
            // 
            this.label148.Location = new System.Drawing.Point(6, 245);
            this.label148.Name = "label148";
            this.label148.Size = new System.Drawing.Size(110, 20);
            this.label148.Text = "Difference";
            this.tabBalance.Controls.Add(this.label148);
            // 
            // lblDifference
            // 
            this.lblDifference.Location = new System.Drawing.Point(121, 245);
            this.lblDifference.Name = "lblDifference";
            this.lblDifference.Size = new System.Drawing.Size(170, 20);
            this.lblDifference.Text = "0";
            this.tabBalance.Controls.Add(this.lblDifference);
            // 
            // label149
            // 
            this.label149.Location = new System.Drawing.Point(6, 271);
            this.label149.Name = "label149";
            this.label149.Size = new System.Drawing.Size(110, 20);
            this.label149.Text = "Rep S metres";
            this.tabBalance.Controls.Add(this.label149);
            // 
            // lblRepSMetres
            // 
            this.lblRepSMetres.Location = new System.Drawing.Point(121, 271);
            this.lblRepSMetres.Name = "lblRepSMetres";
            this.lblRepSMetres.Size = new System.Drawing.Size(170, 20);
            this.lblRepSMetres.Text = "0";
            this.tabBalance.Controls.Add(this.lblRepSMetres);
            // 
            // label150
            // 
            this.label150.Location = new System.Drawing.Point(6, 297);
            this.label150.Name = "label150";
            this.label150.Size = new System.Drawing.Size(110, 20);
            this.label150.Text = "Balanced to";
            this.tabBalance.Controls.Add(this.label150);
            // 
            // tbBalancedTo
            // 
            this.tbBalancedTo.Location = new System.Drawing.Point(121, 294);
            this.tbBalancedTo.Name = "tbBalancedTo";
            this.tbBalancedTo.Size = new System.Drawing.Size(170, 20);
            this.tabBalance.Controls.Add(this.tbBalancedTo);
            // 
            // label151
            // 
            this.label151.Location = new System.Drawing.Point(6, 323);
            this.label151.Name = "label151";
            this.label151.Size = new System.Drawing.Size(110, 20);
            this.label151.Text = "VO price";
            this.tabBalance.Controls.Add(this.label151);
            // 
            // lblVOPrc
            // 
            this.lblVOPrc.Location = new System.Drawing.Point(121, 323);
            this.lblVOPrc.Name = "lblVOPrc";
            this.lblVOPrc.Size = new System.Drawing.Size(170, 20);
            this.lblVOPrc.Text = "0";
            this.tabBalance.Controls.Add(this.lblVOPrc);
            // 
            // label152
            // 
            this.label152.Location = new System.Drawing.Point(6, 349);
            this.label152.Name = "label152";
            this.label152.Size = new System.Drawing.Size(110, 20);
            this.label152.Text = "Sale price";
            this.tabBalance.Controls.Add(this.label152);
            // 
            // nudSalePrice
            // 
            this.nudSalePrice.Location = new System.Drawing.Point(121, 346);
            this.nudSalePrice.Name = "nudSalePrice";
            this.nudSalePrice.Size = new System.Drawing.Size(170, 20);
            this.tabBalance.Controls.Add(this.nudSalePrice);
            // 
            // label153
            // 
            this.label153.Location = new System.Drawing.Point(306, 11);
            this.label153.Name = "label153";
            this.label153.Size = new System.Drawing.Size(110, 20);
            this.label153.Text = "Total comm";
            this.tabBalance.Controls.Add(this.label153);
            // 
            // lblTotalComm
            // 
            this.lblTotalComm.Location = new System.Drawing.Point(421, 11);
            this.lblTotalComm.Name = "lblTotalComm";
            this.lblTotalComm.Size = new System.Drawing.Size(170, 20);
            this.lblTotalComm.Text = "0";
            this.tabBalance.Controls.Add(this.lblTotalComm);
            // 
            // label154
            // 
            this.label154.Location = new System.Drawing.Point(306, 37);
            this.label154.Name = "label154";
            this.label154.Size = new System.Drawing.Size(110, 20);
            this.label154.Text = "Paving comm";
            this.tabBalance.Controls.Add(this.label154);
            // 
            // lblPavingComm
            // 
            this.lblPavingComm.Location = new System.Drawing.Point(421, 37);
            this.lblPavingComm.Name = "lblPavingComm";
            this.lblPavingComm.Size = new System.Drawing.Size(170, 20);
            this.lblPavingComm.Text = "0";
            this.tabBalance.Controls.Add(this.lblPavingComm);
            // 
            // label155
            // 
            this.label155.Location = new System.Drawing.Point(306, 63);
            this.label155.Name = "label155";
            this.label155.Size = new System.Drawing.Size(110, 20);
            this.label155.Text = "Extra comm";
            this.tabBalance.Controls.Add(this.label155);
            // 
            // lblExtraComm
            // 
            this.lblExtraComm.Location = new System.Drawing.Point(421, 63);
            this.lblExtraComm.Name = "lblExtraComm";
            this.lblExtraComm.Size = new System.Drawing.Size(170, 20);
            this.lblExtraComm.Text = "0";
            this.tabBalance.Controls.Add(this.lblExtraComm);
            // 
            // label156
            // 
            this.label156.Location = new System.Drawing.Point(306, 89);
            this.label156.Name = "label156";
            this.label156.Size = new System.Drawing.Size(110, 20);
            this.label156.Text = "Over quote";
            this.tabBalance.Controls.Add(this.label156);
            // 
            // lblOverQuote
            // 
            this.lblOverQuote.Location = new System.Drawing.Point(421, 89);
            this.lblOverQuote.Name = "lblOverQuote";
            this.lblOverQuote.Size = new System.Drawing.Size(170, 20);
            this.lblOverQuote.Text = "0";
            this.tabBalance.Controls.Add(this.lblOverQuote);
            // 
            // label157
            // 
            this.label157.Location = new System.Drawing.Point(306, 115);
            this.label157.Name = "label157";
            this.label157.Size = new System.Drawing.Size(110, 20);
            this.label157.Text = "Extra %";
            this.tabBalance.Controls.Add(this.label157);
            // 
            // lblExtraPercent
            // 
            this.lblExtraPercent.Location = new System.Drawing.Point(421, 115);
            this.lblExtraPercent.Name = "lblExtraPercent";
            this.lblExtraPercent.Size = new System.Drawing.Size(170, 20);
            this.lblExtraPercent.Text = "0";
            this.tabBalance.Controls.Add(this.lblExtraPercent);
            // 
            // cbApproveExtraPercent
            // 
            this.cbApproveExtraPercent.Location = new System.Drawing.Point(421, 138);
            this.cbApproveExtraPercent.Name = "cbApproveExtraPercent";
            this.cbApproveExtraPercent.Size = new System.Drawing.Size(170, 23);
            this.cbApproveExtraPercent.Text = "Approve extra %";
            this.tabBalance.Controls.Add(this.cbApproveExtraPercent);
            // 
            // label158
            // 
            this.label158.Location = new System.Drawing.Point(306, 167);
            this.label158.Name = "label158";
            this.label158.Size = new System.Drawing.Size(110, 20);
            this.label158.Text = "VO comm";
            this.tabBalance.Controls.Add(this.label158);
            // 
            // lblVOComm
            // 
            this.lblVOComm.Location = new System.Drawing.Point(421, 167);
            this.lblVOComm.Name = "lblVOComm";
            this.lblVOComm.Size = new System.Drawing.Size(170, 20);
            this.lblVOComm.Text = "0";
            this.tabBalance.Controls.Add(this.lblVOComm);
            // 
            // label159
            // 
            this.label159.Location = new System.Drawing.Point(306, 193);
            this.label159.Name = "label159";
            this.label159.Size = new System.Drawing.Size(110, 20);
            this.label159.Text = "Total profit";
            this.tabBalance.Controls.Add(this.label159);
            // 
            // lblTotalProfit
            // 
            this.lblTotalProfit.Location = new System.Drawing.Point(421, 193);
            this.lblTotalProfit.Name = "lblTotalProfit";
            this.lblTotalProfit.Size = new System.Drawing.Size(170, 20);
            this.lblTotalProfit.Text = "0";
            this.tabBalance.Controls.Add(this.lblTotalProfit);
            // 
            // label160
            // 
            this.label160.Location = new System.Drawing.Point(306, 219);
            this.label160.Name = "label160";
            this.label160.Size = new System.Drawing.Size(110, 20);
            this.label160.Text = "Total override";
            this.tabBalance.Controls.Add(this.label160);
            // 
            // lblTotalOverride
            // 
            this.lblTotalOverride.Location = new System.Drawing.Point(421, 219);
            this.lblTotalOverride.Name = "lblTotalOverride";
            this.lblTotalOverride.Size = new System.Drawing.Size(170, 20);
            this.lblTotalOverride.Text = "0";
            this.tabBalance.Controls.Add(this.lblTotalOverride);
            // 
            // label161
            // 
            this.label161.Location = new System.Drawing.Point(306, 245);
            this.label161.Name = "label161";
            this.label161.Size = new System.Drawing.Size(110, 20);
            this.label161.Text = "Construction";
            this.tabBalance.Controls.Add(this.label161);
            // 
            // LblTotalConstruction
            // 
            this.LblTotalConstruction.Location = new System.Drawing.Point(421, 245);
            this.LblTotalConstruction.Name = "LblTotalConstruction";
            this.LblTotalConstruction.Size = new System.Drawing.Size(170, 20);
            this.LblTotalConstruction.Text = "0";
            this.tabBalance.Controls.Add(this.LblTotalConstruction);
            // 
            // label162
            // 
            this.label162.Location = new System.Drawing.Point(306, 271);
            this.label162.Name = "label162";
            this.label162.Size = new System.Drawing.Size(110, 20);
            this.label162.Text = "FU";
            this.tabBalance.Controls.Add(this.label162);
            // 
            // lblFu
            // 
            this.lblFu.Location = new System.Drawing.Point(421, 271);
            this.lblFu.Name = "lblFu";
            this.lblFu.Size = new System.Drawing.Size(170, 20);
            this.lblFu.Text = "0";
            this.tabBalance.Controls.Add(this.lblFu);
            // 
            // cbManualFU
            // 
            this.cbManualFU.Location = new System.Drawing.Point(421, 294);
            this.cbManualFU.Name = "cbManualFU";
            this.cbManualFU.Size = new System.Drawing.Size(170, 23);
            this.cbManualFU.Text = "Manual FU";
            this.tabBalance.Controls.Add(this.cbManualFU);
            // 
            // label163
            // 
            this.label163.Location = new System.Drawing.Point(306, 323);
            this.label163.Name = "label163";
            this.label163.Size = new System.Drawing.Size(110, 20);
            this.label163.Text = "Deductions";
            this.tabBalance.Controls.Add(this.label163);
            // 
            // lblDeductions
            // 
            this.lblDeductions.Location = new System.Drawing.Point(421, 323);
            this.lblDeductions.Name = "lblDeductions";
            this.lblDeductions.Size = new System.Drawing.Size(170, 20);
            this.lblDeductions.Text = "0";
            this.tabBalance.Controls.Add(this.lblDeductions);
            // 
            // btnHelpForTotalDeductions
            // 
            this.btnHelpForTotalDeductions.Location = new System.Drawing.Point(421, 346);
            this.btnHelpForTotalDeductions.Name = "btnHelpForTotalDeductions";
            this.btnHelpForTotalDeductions.Size = new System.Drawing.Size(170, 23);
            this.btnHelpForTotalDeductions.Text = "?";
            this.tabBalance.Controls.Add(this.btnHelpForTotalDeductions);
            // 
            // label164
            // 
            this.label164.Location = new System.Drawing.Point(306, 375);
            this.label164.Name = "label164";
            this.label164.Size = new System.Drawing.Size(110, 20);
            this.label164.Text = "TBO";
            this.tabBalance.Controls.Add(this.label164);
            // 
            // lblTbo
            // 
            this.lblTbo.Location = new System.Drawing.Point(421, 375);
            this.lblTbo.Name = "lblTbo";
            this.lblTbo.Size = new System.Drawing.Size(170, 20);
            this.lblTbo.Text = "0";
            this.tabBalance.Controls.Add(this.lblTbo);
            // 
            // label165
            // 
            this.label165.Location = new System.Drawing.Point(306, 401);
            this.label165.Name = "label165";
            this.label165.Size = new System.Drawing.Size(110, 20);
            this.label165.Text = "Actual profit";
            this.tabBalance.Controls.Add(this.label165);
            // 
            // lblActProf
            // 
            this.lblActProf.Location = new System.Drawing.Point(421, 401);
            this.lblActProf.Name = "lblActProf";
            this.lblActProf.Size = new System.Drawing.Size(170, 20);
            this.lblActProf.Text = "0";
            this.tabBalance.Controls.Add(this.lblActProf);
            // 
            // btnbalance
            // 
            this.btnbalance.Location = new System.Drawing.Point(721, 8);
            this.btnbalance.Name = "btnbalance";
            this.btnbalance.Size = new System.Drawing.Size(170, 23);
            this.btnbalance.Text = "Balance";
            this.tabBalance.Controls.Add(this.btnbalance);
            // 
            // btnBreakdown
            // 
            this.btnBreakdown.Location = new System.Drawing.Point(721, 34);
            this.btnBreakdown.Name = "btnBreakdown";
            this.btnBreakdown.Size = new System.Drawing.Size(170, 23);
            this.btnBreakdown.Text = "Breakdown";
            this.tabBalance.Controls.Add(this.btnBreakdown);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(721, 60);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(170, 23);
            this.btnPrint.Text = "Print";
            this.tabBalance.Controls.Add(this.btnPrint);
            // 
            // btnInvoiceBuilder
            // 
            this.btnInvoiceBuilder.Location = new System.Drawing.Point(721, 86);
            this.btnInvoiceBuilder.Name = "btnInvoiceBuilder";
            this.btnInvoiceBuilder.Size = new System.Drawing.Size(170, 23);
            this.btnInvoiceBuilder.Text = "Invoice builder";
            this.tabBalance.Controls.Add(this.btnInvoiceBuilder);
            // 
            // btnInvoiceSalesRep
            // 
            this.btnInvoiceSalesRep.Location = new System.Drawing.Point(721, 112);
            this.btnInvoiceSalesRep.Name = "btnInvoiceSalesRep";
            this.btnInvoiceSalesRep.Size = new System.Drawing.Size(170, 23);
            this.btnInvoiceSalesRep.Text = "Invoice sales rep";
            this.tabBalance.Controls.Add(this.btnInvoiceSalesRep);
            // 
            // btnPayOverride
            // 
            this.btnPayOverride.Location = new System.Drawing.Point(721, 138);
            this.btnPayOverride.Name = "btnPayOverride";
            this.btnPayOverride.Size = new System.Drawing.Size(170, 23);
            this.btnPayOverride.Text = "Pay override";
            this.tabBalance.Controls.Add(this.btnPayOverride);
            // 
            // btnPrintConstruction
            // 
            this.btnPrintConstruction.Location = new System.Drawing.Point(721, 164);
            this.btnPrintConstruction.Name = "btnPrintConstruction";
            this.btnPrintConstruction.Size = new System.Drawing.Size(170, 23);
            this.btnPrintConstruction.Text = "Construction";
            this.tabBalance.Controls.Add(this.btnPrintConstruction);
            // 
            // btnPrintFunds
            // 
            this.btnPrintFunds.Location = new System.Drawing.Point(721, 190);
            this.btnPrintFunds.Name = "btnPrintFunds";
            this.btnPrintFunds.Size = new System.Drawing.Size(170, 23);
            this.btnPrintFunds.Text = "Funds";
            this.tabBalance.Controls.Add(this.btnPrintFunds);
            // 
            // btnPrintFu
            // 
            this.btnPrintFu.Location = new System.Drawing.Point(721, 216);
            this.btnPrintFu.Name = "btnPrintFu";
            this.btnPrintFu.Size = new System.Drawing.Size(170, 23);
            this.btnPrintFu.Text = "FU report";
            this.tabBalance.Controls.Add(this.btnPrintFu);
            // 
            // btnLock
            // 
            this.btnLock.Location = new System.Drawing.Point(721, 242);
            this.btnLock.Name = "btnLock";
            this.btnLock.Size = new System.Drawing.Size(170, 23);
            this.btnLock.Text = "Lock";
            this.tabBalance.Controls.Add(this.btnLock);
            // 
            // panel28
            // 
            this.panel28.Location = new System.Drawing.Point(721, 268);
            this.panel28.Name = "panel28";
            this.panel28.Size = new System.Drawing.Size(170, 30);
            this.tabBalance.Controls.Add(this.panel28);
            // 
            // label166
            // 
            this.label166.Location = new System.Drawing.Point(6, 11);
            this.label166.Name = "label166";
            this.label166.Size = new System.Drawing.Size(110, 20);
            this.label166.Text = "Payment";
            this.tabPayments.Controls.Add(this.label166);
            // 
            // nud_Payment
            // 
            this.nud_Payment.Location = new System.Drawing.Point(121, 8);
            this.nud_Payment.Name = "nud_Payment";
            this.nud_Payment.Size = new System.Drawing.Size(170, 20);
            this.tabPayments.Controls.Add(this.nud_Payment);
            // 
            // btn_pay
            // 
            this.btn_pay.Location = new System.Drawing.Point(121, 34);
            this.btn_pay.Name = "btn_pay";
            this.btn_pay.Size = new System.Drawing.Size(170, 23);
            this.btn_pay.Text = "Pay";
            this.tabPayments.Controls.Add(this.btn_pay);
            // 
            // cbDeposit
            // 
            this.cbDeposit.Location = new System.Drawing.Point(121, 60);
            this.cbDeposit.Name = "cbDeposit";
            this.cbDeposit.Size = new System.Drawing.Size(170, 23);
            this.cbDeposit.Text = "Deposit";
            this.tabPayments.Controls.Add(this.cbDeposit);
            // 
            // pnlDeposit
            // 
            this.pnlDeposit.Location = new System.Drawing.Point(121, 86);
            this.pnlDeposit.Name = "pnlDeposit";
            this.pnlDeposit.Size = new System.Drawing.Size(170, 8);
            this.tabPayments.Controls.Add(this.pnlDeposit);
            // 
            // label167
            // 
            this.label167.Location = new System.Drawing.Point(6, 103);
            this.label167.Name = "label167";
            this.label167.Size = new System.Drawing.Size(110, 20);
            this.label167.Text = "Deposit paid";
            this.tabPayments.Controls.Add(this.label167);
            // 
            // lblDepositPaid
            // 
            this.lblDepositPaid.Location = new System.Drawing.Point(121, 103);
            this.lblDepositPaid.Name = "lblDepositPaid";
            this.lblDepositPaid.Size = new System.Drawing.Size(170, 20);
            this.lblDepositPaid.Text = "0";
            this.tabPayments.Controls.Add(this.lblDepositPaid);
            // 
            // label168
            // 
            this.label168.Location = new System.Drawing.Point(6, 129);
            this.label168.Name = "label168";
            this.label168.Size = new System.Drawing.Size(110, 20);
            this.label168.Text = "Total paid";
            this.tabPayments.Controls.Add(this.label168);
            // 
            // lblTotalPaid
            // 
            this.lblTotalPaid.Location = new System.Drawing.Point(121, 129);
            this.lblTotalPaid.Name = "lblTotalPaid";
            this.lblTotalPaid.Size = new System.Drawing.Size(170, 20);
            this.lblTotalPaid.Text = "0";
            this.tabPayments.Controls.Add(this.lblTotalPaid);
            // 
            // label169
            // 
            this.label169.Location = new System.Drawing.Point(6, 155);
            this.label169.Name = "label169";
            this.label169.Size = new System.Drawing.Size(110, 20);
            this.label169.Text = "Outstanding";
            this.tabPayments.Controls.Add(this.label169);
            // 
            // lblTotalOPutstanding
            // 
            this.lblTotalOPutstanding.Location = new System.Drawing.Point(121, 155);
            this.lblTotalOPutstanding.Name = "lblTotalOPutstanding";
            this.lblTotalOPutstanding.Size = new System.Drawing.Size(170, 20);
            this.lblTotalOPutstanding.Text = "0";
            this.tabPayments.Controls.Add(this.lblTotalOPutstanding);
            // 
            // listView4
            // 
            this.listView4.Location = new System.Drawing.Point(6, 178);
            this.listView4.Name = "listView4";
            this.listView4.Size = new System.Drawing.Size(290, 150);
            this.tabPayments.Controls.Add(this.listView4);
            // 
            // cbPetrolPaid
            // 
            this.cbPetrolPaid.Location = new System.Drawing.Point(421, 8);
            this.cbPetrolPaid.Name = "cbPetrolPaid";
            this.cbPetrolPaid.Size = new System.Drawing.Size(170, 23);
            this.cbPetrolPaid.Text = "Petrol paid";
            this.tabPayments.Controls.Add(this.cbPetrolPaid);
            // 
            // cbBuilderInvoiced
            // 
            this.cbBuilderInvoiced.Location = new System.Drawing.Point(421, 34);
            this.cbBuilderInvoiced.Name = "cbBuilderInvoiced";
            this.cbBuilderInvoiced.Size = new System.Drawing.Size(170, 23);
            this.cbBuilderInvoiced.Text = "Builder invoiced";
            this.tabPayments.Controls.Add(this.cbBuilderInvoiced);
            // 
            // cbSalesRepInvoiced
            // 
            this.cbSalesRepInvoiced.Location = new System.Drawing.Point(421, 60);
            this.cbSalesRepInvoiced.Name = "cbSalesRepInvoiced";
            this.cbSalesRepInvoiced.Size = new System.Drawing.Size(170, 23);
            this.cbSalesRepInvoiced.Text = "Sales rep invoiced";
            this.tabPayments.Controls.Add(this.cbSalesRepInvoiced);
            // 
            // cbOverridePaid
            // 
            this.cbOverridePaid.Location = new System.Drawing.Point(421, 86);
            this.cbOverridePaid.Name = "cbOverridePaid";
            this.cbOverridePaid.Size = new System.Drawing.Size(170, 23);
            this.cbOverridePaid.Text = "Override paid";
            this.tabPayments.Controls.Add(this.cbOverridePaid);
            // 
            // cbConstructionPaid
            // 
            this.cbConstructionPaid.Location = new System.Drawing.Point(421, 112);
            this.cbConstructionPaid.Name = "cbConstructionPaid";
            this.cbConstructionPaid.Size = new System.Drawing.Size(170, 23);
            this.cbConstructionPaid.Text = "Construction paid";
            this.tabPayments.Controls.Add(this.cbConstructionPaid);
            // 
            // cbFundsPaid
            // 
            this.cbFundsPaid.Location = new System.Drawing.Point(421, 138);
            this.cbFundsPaid.Name = "cbFundsPaid";
            this.cbFundsPaid.Size = new System.Drawing.Size(170, 23);
            this.cbFundsPaid.Text = "Funds paid";
            this.tabPayments.Controls.Add(this.cbFundsPaid);
            // 
            // btnCreditNiote
            // 
            this.btnCreditNiote.Location = new System.Drawing.Point(421, 164);
            this.btnCreditNiote.Name = "btnCreditNiote";
            this.btnCreditNiote.Size = new System.Drawing.Size(170, 23);
            this.btnCreditNiote.Text = "Credit note";
            this.tabPayments.Controls.Add(this.btnCreditNiote);
            // 
            // label170
            // 
            this.label170.Location = new System.Drawing.Point(306, 193);
            this.label170.Name = "label170";
            this.label170.Size = new System.Drawing.Size(110, 20);
            this.label170.Text = "Credit";
            this.tabPayments.Controls.Add(this.label170);
            // 
            // lblCredit
            // 
            this.lblCredit.Location = new System.Drawing.Point(421, 193);
            this.lblCredit.Name = "lblCredit";
            this.lblCredit.Size = new System.Drawing.Size(170, 20);
            this.lblCredit.Text = "0";
            this.tabPayments.Controls.Add(this.lblCredit);
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(306, 216);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(290, 80);
            this.tabPayments.Controls.Add(this.richTextBox1);
            // 
            // tb_comments
            // 
            this.tb_comments.Location = new System.Drawing.Point(6, 8);
            this.tb_comments.Name = "tb_comments";
            this.tb_comments.Size = new System.Drawing.Size(560, 300);
            this.tabComments.Controls.Add(this.tb_comments);
            // 
            // label171
            // 
            this.label171.Location = new System.Drawing.Point(6, 317);
            this.label171.Name = "label171";
            this.label171.Size = new System.Drawing.Size(110, 20);
            this.label171.Text = "Comment";
            this.tabComments.Controls.Add(this.label171);
            // 
            // tb_comment
            // 
            this.tb_comment.Location = new System.Drawing.Point(121, 314);
            this.tb_comment.Name = "tb_comment";
            this.tb_comment.Size = new System.Drawing.Size(170, 20);
            this.tabComments.Controls.Add(this.tb_comment);
            // 
            // btn_add_comment
            // 
            this.btn_add_comment.Location = new System.Drawing.Point(121, 340);
            this.btn_add_comment.Name = "btn_add_comment";
            this.btn_add_comment.Size = new System.Drawing.Size(170, 23);
            this.btn_add_comment.Text = "Add comment";
            this.tabComments.Controls.Add(this.btn_add_comment);
            // 
            // rtbActualComments
            // 
            this.rtbActualComments.Location = new System.Drawing.Point(576, 8);
            this.rtbActualComments.Name = "rtbActualComments";
            this.rtbActualComments.Size = new System.Drawing.Size(560, 300);
            this.tabComments.Controls.Add(this.rtbActualComments);
            // 
            // vo1
            // 
            this.vo1.Location = new System.Drawing.Point(6, 8);
            this.vo1.Name = "vo1";
            this.vo1.Size = new System.Drawing.Size(800, 500);
            this.tabVO.Controls.Add(this.vo1);
            // 
            // tvStockRepairs
            // 
            this.tvStockRepairs.Location = new System.Drawing.Point(6, 8);
            this.tvStockRepairs.Name = "tvStockRepairs";
            this.tvStockRepairs.Size = new System.Drawing.Size(290, 180);
            this.tabRepairs.Controls.Add(this.tvStockRepairs);
            // 
            // tvExtraRepairs
            // 
            this.tvExtraRepairs.Location = new System.Drawing.Point(6, 194);
            this.tvExtraRepairs.Name = "tvExtraRepairs";
            this.tvExtraRepairs.Size = new System.Drawing.Size(290, 150);
            this.tabRepairs.Controls.Add(this.tvExtraRepairs);
            // 
            // label172
            // 
            this.label172.Location = new System.Drawing.Point(6, 353);
            this.label172.Name = "label172";
            this.label172.Size = new System.Drawing.Size(110, 20);
            this.label172.Text = "Stock code";
            this.tabRepairs.Controls.Add(this.label172);
            // 
            // tbRepairStockCode
            // 
            this.tbRepairStockCode.Location = new System.Drawing.Point(121, 350);
            this.tbRepairStockCode.Name = "tbRepairStockCode";
            this.tbRepairStockCode.Size = new System.Drawing.Size(170, 20);
            this.tabRepairs.Controls.Add(this.tbRepairStockCode);
            // 
            // lblRepairStockFound
            // 
            this.lblRepairStockFound.Location = new System.Drawing.Point(6, 376);
            this.lblRepairStockFound.Name = "lblRepairStockFound";
            this.lblRepairStockFound.Size = new System.Drawing.Size(290, 20);
            this.lblRepairStockFound.Text = "Found:";
            this.tabRepairs.Controls.Add(this.lblRepairStockFound);
            // 
            // label173
            // 
            this.label173.Location = new System.Drawing.Point(6, 405);
            this.label173.Name = "label173";
            this.label173.Size = new System.Drawing.Size(110, 20);
            this.label173.Text = "Quantity";
            this.tabRepairs.Controls.Add(this.label173);
            // 
            // ndRepairQuantity
            // 
            this.ndRepairQuantity.Location = new System.Drawing.Point(121, 402);
            this.ndRepairQuantity.Name = "ndRepairQuantity";
            this.ndRepairQuantity.Size = new System.Drawing.Size(170, 20);
            this.tabRepairs.Controls.Add(this.ndRepairQuantity);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(121, 428);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(170, 23);
            this.button1.Text = "Add";
            this.tabRepairs.Controls.Add(this.button1);
            // 
            // repairJobsGrid
            // 
            this.repairJobsGrid.Location = new System.Drawing.Point(306, 8);
            this.repairJobsGrid.Name = "repairJobsGrid";
            this.repairJobsGrid.Size = new System.Drawing.Size(700, 300);
            this.tabRepairs.Controls.Add(this.repairJobsGrid);
            // 
            // tbRepairComments
            // 
            this.tbRepairComments.Location = new System.Drawing.Point(306, 314);
            this.tbRepairComments.Name = "tbRepairComments";
            this.tbRepairComments.Size = new System.Drawing.Size(700, 80);
            this.tabRepairs.Controls.Add(this.tbRepairComments);
            // 
            // label174
            // 
            this.label174.Location = new System.Drawing.Point(1016, 11);
            this.label174.Name = "label174";
            this.label174.Size = new System.Drawing.Size(110, 20);
            this.label174.Text = "Labour";
            this.tabRepairs.Controls.Add(this.label174);
            // 
            // label78
            // 
            this.label78.Location = new System.Drawing.Point(1131, 11);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(170, 20);
            this.label78.Text = "0";
            this.tabRepairs.Controls.Add(this.label78);
            // 
            // label175
            // 
            this.label175.Location = new System.Drawing.Point(1016, 37);
            this.label175.Name = "label175";
            this.label175.Size = new System.Drawing.Size(110, 20);
            this.label175.Text = "Hire";
            this.tabRepairs.Controls.Add(this.label175);
            // 
            // label82
            // 
            this.label82.Location = new System.Drawing.Point(1131, 37);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(170, 20);
            this.label82.Text = "0";
            this.tabRepairs.Controls.Add(this.label82);
            // 
            // label176
            // 
            this.label176.Location = new System.Drawing.Point(1016, 63);
            this.label176.Name = "label176";
            this.label176.Size = new System.Drawing.Size(110, 20);
            this.label176.Text = "Extras";
            this.tabRepairs.Controls.Add(this.label176);
            // 
            // label83
            // 
            this.label83.Location = new System.Drawing.Point(1131, 63);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(170, 20);
            this.label83.Text = "0";
            this.tabRepairs.Controls.Add(this.label83);
            // 
            // label177
            // 
            this.label177.Location = new System.Drawing.Point(1016, 89);
            this.label177.Name = "label177";
            this.label177.Size = new System.Drawing.Size(110, 20);
            this.label177.Text = "Cartage";
            this.tabRepairs.Controls.Add(this.label177);
            // 
            // label89
            // 
            this.label89.Location = new System.Drawing.Point(1131, 89);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(170, 20);
            this.label89.Text = "0";
            this.tabRepairs.Controls.Add(this.label89);
            // 
            // label178
            // 
            this.label178.Location = new System.Drawing.Point(1016, 115);
            this.label178.Name = "label178";
            this.label178.Size = new System.Drawing.Size(110, 20);
            this.label178.Text = "Total";
            this.tabRepairs.Controls.Add(this.label178);
            // 
            // lblRepairCost
            // 
            this.lblRepairCost.Location = new System.Drawing.Point(1131, 115);
            this.lblRepairCost.Name = "lblRepairCost";
            this.lblRepairCost.Size = new System.Drawing.Size(170, 20);
            this.lblRepairCost.Text = "0";
            this.tabRepairs.Controls.Add(this.lblRepairCost);
            this.cb_title.Items.AddRange(new object[] {"Dr", "Mr", "Mrs", "Miss", "Prof"});
            this.cb_street_type.Items.AddRange(new object[] {"Commercial", "Residential"});
            this.cb_residential_or_commercial.Items.AddRange(new object[] {"STREET", "AVENUE", "WAY", "LANE", "CRESCENT", "CIRCLE", "PASS", "ROAD"});
            this.cb_home_type.Items.AddRange(new object[] {"Business", "Flat", "House", ""});
            this.cb_area_to_pave.Items.AddRange(new object[] {"courtyard", "driveway", "parking area", "pathway", "patio", "pool"});
            this.tbApprovalDate.ReadOnly = true;
            this.tbBalancedTo.ReadOnly = true;
            this.tbBricksOnSite.ReadOnly = true;
            this.tbContractDate.ReadOnly = true;
            this.tbStartingDate.ReadOnly = true;
            this.tb_ovExtraR.ReadOnly = true;
            this.tb_ovM2SoldAt.ReadOnly = true;
            this.tb_ovM2toPave.ReadOnly = true;
            this.tb_ovQuantityExtra.ReadOnly = true;
            this.tb_ovTotalExcl.ReadOnly = true;
            this.tb_ovTotalIncl.ReadOnly = true;
            this.nudContractPrice.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.nudContractPrice.DecimalPlaces = 2;
            this.nudContractPrice.Visible = false;
            this.nudSalePrice.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.nud_Payment.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.nud_Payment.Minimum = new decimal(new int[] { 100000000, 0, 0, -2147483648 });
            this.nud_Payment.DecimalPlaces = 2;
            this.ndRepairQuantity.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.ndRepairQuantity.DecimalPlaces = 2;
            this.treeView1.HideSelection = false;
            this.treeView2.HideSelection = false;
            this.listView1.View = System.Windows.Forms.View.List;
            this.listView4.View = System.Windows.Forms.View.Details;
            this.listView4.Columns.Add("Amount", 120);
            this.listView4.Columns.Add("Date", 120);
            this.btnViewVO.Location = new System.Drawing.Point(0, 0);
            this.btnViewVO.Name = "btnViewVO";
            this.btnViewVO.Size = new System.Drawing.Size(170, 23);
            this.btnViewVO.Text = "View VO";
            this.panel28.Controls.Add(this.btnViewVO);
            this.lblOrderStock.ForeColor = System.Drawing.Color.Red;
            this.cbJobCompleted.Visible = false;
            this.timer1.Interval = 500;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView2.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView2_AfterSelect);
            this.tb_search_code.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_search_code_KeyDown);
            this.btn_addBuilder.Click += new System.EventHandler(this.btn_addBuilder_Click_2);
            this.btn_add_comment.Click += new System.EventHandler(this.btn_add_comment_Click);
            this.btn_pay.Click += new System.EventHandler(this.btn_pay_Click);
            this.btn_RemoveBuilder.Click += new System.EventHandler(this.btn_RemoveBuilder_Click_2);
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            this.btnInvoiceSalesRep.Click += new System.EventHandler(this.btnInvoiceSalesRep_Click);
            this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
            this.dateTimePicker2.ValueChanged += new System.EventHandler(this.dateTimePicker2_ValueChanged);
            this.dateTimePicker3.ValueChanged += new System.EventHandler(this.dateTimePicker3_ValueChanged);
            this.dateTimePicker4.ValueChanged += new System.EventHandler(this.dateTimePicker4_ValueChanged);
            this.btnInvoiceBuilder.Click += new System.EventHandler(this.btnInvoiceBuilder_Click);
            this.stockInOrderGrid.SelectionChanged += new SELTEZA.Grid.GridSelectionChanged(this.stockInOrderGrid_SelectionChanged);
            this.ExtraStockInOrder_grid.SelectionChanged += new SELTEZA.Grid.GridSelectionChanged(this.ExtraStockInOrder_grid_SelectionChanged);
            this.btn_order_stock.Click += new System.EventHandler(this.btn_order_stock_Click);
            this.btnBreakdown.Click += new System.EventHandler(this.btnBreakdown_Click);
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.btnPayOverride.Click += new System.EventHandler(this.btnPayOverride_Click);
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            this.nudSalePrice.MouseClick += new System.Windows.Forms.MouseEventHandler(this.nudSalePrice_MouseClick);
            this.btnHelpForTotalDeductions.Click += new System.EventHandler(this.btnHelpForTotalDeductions_Click);
            this.btnPrintConstruction.Click += new System.EventHandler(this.btnPrintConstruction_Click);
            this.btnPrintFunds.Click += new System.EventHandler(this.btnPrintFunds_Click);
            this.btnLock.Click += new System.EventHandler(this.btnLock_Click);
            this.btnsaveOvConComm.Click += new System.EventHandler(this.btnsaveOvConComm_Click);
            this.cbPetrolPaid.CheckedChanged += new System.EventHandler(this.cbPetrolPaid_CheckedChanged);
            this.cbBuilderInvoiced.CheckedChanged += new System.EventHandler(this.cbBuilderInvoiced_CheckedChanged);
            this.cbSalesRepInvoiced.CheckedChanged += new System.EventHandler(this.cbSalesRepInvoiced_CheckedChanged);
            this.cbOverridePaid.CheckedChanged += new System.EventHandler(this.cbOverridePaid_CheckedChanged);
            this.cbConstructionPaid.CheckedChanged += new System.EventHandler(this.cbConstructionPaid_CheckedChanged);
            this.cbFundsPaid.CheckedChanged += new System.EventHandler(this.cbFundsPaid_CheckedChanged);
            this.tbContractDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbContractDate_KeyDown);
            this.tbApprovalDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbApprovalDate_KeyDown);
            this.tbBricksOnSite.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbBricksOnSite_KeyDown);
            this.tbStartingDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbStartingDate_KeyDown);
            this.tbCompletionDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbCompletionDate_KeyDown);
            this.tbPendingUntil.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbPendingUntil_KeyDown);
            this.tbDueDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbDueDate_KeyDown);
            this.textBox9.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox9_KeyDown);
            this.textBox10.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox10_KeyDown);
            this.btnPrintFu.Click += new System.EventHandler(this.btnPrintFu_Click);
            this.lblContractPrice.DoubleClick += new System.EventHandler(this.lblContractPrice_DoubleClick);
            this.nudContractPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudContractPrice_KeyDown);
            this.cb_street_type.SelectedIndexChanged += new System.EventHandler(this.cb_street_type_SelectedIndexChanged);
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.tbRepairStockCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbRepairStockCode_KeyDown);
            this.btnViewVO.Click += new System.EventHandler(this.btnViewVO_Click);
            this.btnCreditNiote.Click += new System.EventHandler(this.btnCreditNiote_Click);
            this.cbHasGrass.CheckedChanged += new System.EventHandler(this.cbHasGrass_CheckedChanged);
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
            this.btnbalance.Click += new System.EventHandler(this.btnbalance_Click);
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OrderWindow_FormClosing);
            // 
            // tabControl1
            // 
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(1280, 560);
            this.tabClient.Text = "Client";
            this.tabClient.Name = "tabClient";
            this.tabControl1.Controls.Add(this.tabClient);
            this.tabStock.Text = "Stock";
            this.tabStock.Name = "tabStock";
            this.tabControl1.Controls.Add(this.tabStock);
            this.tabBalance.Text = "Balance";
            this.tabBalance.Name = "tabBalance";
            this.tabControl1.Controls.Add(this.tabBalance);
            this.tabPayments.Text = "Payments";
            this.tabPayments.Name = "tabPayments";
            this.tabControl1.Controls.Add(this.tabPayments);
            this.tabComments.Text = "Comments";
            this.tabComments.Name = "tabComments";
            this.tabControl1.Controls.Add(this.tabComments);
            this.tabVO.Text = "VO";
            this.tabVO.Name = "tabVO";
            this.tabControl1.Controls.Add(this.tabVO);
            this.tabRepairs.Text = "Repairs";
            this.tabRepairs.Name = "tabRepairs";
            this.tabControl1.Controls.Add(this.tabRepairs);
            // 
            // btn_save
            // 
            this.btn_save.Location = new System.Drawing.Point(1080, 568);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(90, 25);
            this.btn_save.Text = "Save";
            // 
            // btn_close
            // 
            this.btn_close.Location = new System.Drawing.Point(1180, 568);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(90, 25);
            this.btn_close.Text = "Close";
            // 
            // OrderWindow
            // 
            this.ClientSize = new System.Drawing.Size(1280, 600);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.btn_close);
            this.Name = "OrderWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Job card";
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabClient;
        private System.Windows.Forms.TabPage tabStock;
        private System.Windows.Forms.TabPage tabBalance;
        private System.Windows.Forms.TabPage tabPayments;
        private System.Windows.Forms.TabPage tabComments;
        private System.Windows.Forms.TabPage tabVO;
        private System.Windows.Forms.TabPage tabRepairs;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.ComboBox cb_title;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.TextBox tb_name;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.TextBox tb_surname;
        private System.Windows.Forms.CheckBox cbIsCompany;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.TextBox tbCompanyname;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.TextBox tb_tel_home;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.TextBox tb_tel_work;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.TextBox tb_tel_cell;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.TextBox tb_email;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.TextBox tb_vat_number;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.ComboBox cb_home_type;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.ComboBox cb_lead_source;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.ComboBox cb_area_to_pave;
        private System.Windows.Forms.Label label112;
        private System.Windows.Forms.TextBox tb_number;
        private System.Windows.Forms.Label label113;
        private System.Windows.Forms.TextBox tb_street;
        private System.Windows.Forms.Label label114;
        private System.Windows.Forms.ComboBox cb_residential_or_commercial;
        private System.Windows.Forms.Label label115;
        private System.Windows.Forms.TextBox tb_complex_name;
        private System.Windows.Forms.Label label116;
        private System.Windows.Forms.ComboBox cb_suburb;
        private System.Windows.Forms.Label label117;
        private System.Windows.Forms.ComboBox cb_town;
        private System.Windows.Forms.Label label118;
        private System.Windows.Forms.TextBox tb_address;
        private System.Windows.Forms.Label label119;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.CheckBox cbHasGrass;
        private System.Windows.Forms.Panel pnlGrass;
        private System.Windows.Forms.CheckBox cbSeal;
        private System.Windows.Forms.CheckBox cbJobcancelled;
        private System.Windows.Forms.Label label120;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label label121;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.Label label122;
        private System.Windows.Forms.DateTimePicker dateTimePicker3;
        private System.Windows.Forms.Label label123;
        private System.Windows.Forms.DateTimePicker dateTimePicker4;
        private System.Windows.Forms.Label label124;
        private System.Windows.Forms.Label label125;
        private System.Windows.Forms.Label label126;
        private System.Windows.Forms.Label label127;
        private System.Windows.Forms.TextBox textBox9;
        private System.Windows.Forms.Label label128;
        private System.Windows.Forms.TextBox textBox10;
        private System.Windows.Forms.Label label129;
        private System.Windows.Forms.Label label130;
        private System.Windows.Forms.ComboBox cbOverRideAllocated;
        private System.Windows.Forms.Label label131;
        private System.Windows.Forms.ComboBox cbConstructionAllocated;
        private System.Windows.Forms.Label label132;
        private System.Windows.Forms.ComboBox cb_builders;
        private System.Windows.Forms.Button btn_addBuilder;
        private System.Windows.Forms.Button btn_RemoveBuilder;
        private System.Windows.Forms.Button btnBuilderSchedule;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.Button btnsaveOvConComm;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.TreeView treeView2;
        private System.Windows.Forms.Label label133;
        private System.Windows.Forms.TextBox tb_search_code;
        private System.Windows.Forms.Label lblStockSelected;
        private System.Windows.Forms.Button btn_add;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btn_order_stock;
        private System.Windows.Forms.Label lblOrderStock;
        private System.Windows.Forms.Label label134;
        private System.Windows.Forms.TextBox tb_ovM2toPave;
        private System.Windows.Forms.Label label135;
        private System.Windows.Forms.Label label136;
        private System.Windows.Forms.TextBox tb_ovQuantityExtra;
        private System.Windows.Forms.Label label137;
        private System.Windows.Forms.Label label138;
        private System.Windows.Forms.TextBox tb_ovTotalExcl;
        private System.Windows.Forms.Label label139;
        private System.Windows.Forms.Label label140;
        private System.Windows.Forms.NumericUpDown nudContractPrice;
        private System.Windows.Forms.Label label141;
        private System.Windows.Forms.Label label142;
        private System.Windows.Forms.Label label143;
        private System.Windows.Forms.Label label144;
        private System.Windows.Forms.Label label145;
        private System.Windows.Forms.Label label146;
        private System.Windows.Forms.Label label147;
        private System.Windows.Forms.Label label148;
        private System.Windows.Forms.Label label149;
        private System.Windows.Forms.Label label150;
        private System.Windows.Forms.Label label151;
        private System.Windows.Forms.Label lblVOPrc;
        private System.Windows.Forms.Label label152;
        private System.Windows.Forms.NumericUpDown nudSalePrice;
        private System.Windows.Forms.Label label153;
        private System.Windows.Forms.Label label154;
        private System.Windows.Forms.Label label155;
        private System.Windows.Forms.Label label156;
        private System.Windows.Forms.Label label157;
        private System.Windows.Forms.Label label158;
        private System.Windows.Forms.Label lblVOComm;
        private System.Windows.Forms.Label label159;
        private System.Windows.Forms.Label label160;
        private System.Windows.Forms.Label label161;
        private System.Windows.Forms.Label label162;
        private System.Windows.Forms.CheckBox cbManualFU;
        private System.Windows.Forms.Label label163;
        private System.Windows.Forms.Label lblDeductions;
        private System.Windows.Forms.Button btnHelpForTotalDeductions;
        private System.Windows.Forms.Label label164;
        private System.Windows.Forms.Label lblTbo;
        private System.Windows.Forms.Label label165;
        private System.Windows.Forms.Label lblActProf;
        private System.Windows.Forms.Button btnBreakdown;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnPrintConstruction;
        private System.Windows.Forms.Button btnPrintFunds;
        private System.Windows.Forms.Button btnPrintFu;
        private System.Windows.Forms.Button btnLock;
        private System.Windows.Forms.Panel panel28;
        private System.Windows.Forms.Label label166;
        private System.Windows.Forms.NumericUpDown nud_Payment;
        private System.Windows.Forms.Button btn_pay;
        private System.Windows.Forms.CheckBox cbDeposit;
        private System.Windows.Forms.Panel pnlDeposit;
        private System.Windows.Forms.Label label167;
        private System.Windows.Forms.Label label168;
        private System.Windows.Forms.Label label169;
        private System.Windows.Forms.ListView listView4;
        private System.Windows.Forms.CheckBox cbPetrolPaid;
        private System.Windows.Forms.CheckBox cbBuilderInvoiced;
        private System.Windows.Forms.CheckBox cbSalesRepInvoiced;
        private System.Windows.Forms.CheckBox cbOverridePaid;
        private System.Windows.Forms.CheckBox cbConstructionPaid;
        private System.Windows.Forms.CheckBox cbFundsPaid;
        private System.Windows.Forms.Button btnCreditNiote;
        private System.Windows.Forms.Label label170;
        private System.Windows.Forms.Label lblCredit;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Label label171;
        private System.Windows.Forms.TextBox tb_comment;
        private System.Windows.Forms.Button btn_add_comment;
        private System.Windows.Forms.RichTextBox rtbActualComments;
        private RaldeVik.Orders.VO vo1;
        private System.Windows.Forms.TreeView tvStockRepairs;
        private System.Windows.Forms.TreeView tvExtraRepairs;
        private System.Windows.Forms.Label label172;
        private System.Windows.Forms.TextBox tbRepairStockCode;
        private System.Windows.Forms.Label lblRepairStockFound;
        private System.Windows.Forms.Label label173;
        private System.Windows.Forms.NumericUpDown ndRepairQuantity;
        private System.Windows.Forms.Button button1;
        private SELTEZA.Grid.SELTEZAGrid repairJobsGrid;
        private System.Windows.Forms.RichTextBox tbRepairComments;
        private System.Windows.Forms.Label label174;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label175;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label label176;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label label177;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.Label label178;
        private System.Windows.Forms.Label lblRepairCost;
        private System.Windows.Forms.Button btnViewVO;
        private System.Windows.Forms.Button btn_close;
    }
}
