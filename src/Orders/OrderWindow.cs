/*
 * Builds the order editing window from a job card. The constructor fills the supplier stock trees
 * and employee lists from the shared cache and copies the card's fields and money figures into the
 * controls. For saved cards it also loads the job lines and Vo records through the cache's
 * database connection. Job lines are split into paving (stock type 1) and extras, and their totals
 * are kept in fields for display. populateFromlead can then overwrite the customer fields, and
 * setOrderForm must be called before refreshListViewRepairs does anything. The print and receipt
 * handlers fill an Excel sheet, export it as a PDF and open it.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using RaldeVik.Cache;
using RaldeVik.Construction;
using RaldeVik.Qservice;
using Excel = Microsoft.Office.Interop.Excel;

namespace RaldeVik.Orders
{
    public partial class OrderWindow : Form
    {
        public Vo vo;
        /// <summary>
        /// Vo_Job rows for the loaded Vo record, which are handed to vo1 at the end of the
        /// constructor. The list stays empty for unsaved cards.
        /// </summary>
        private ArrayList Vo_JobList = new ArrayList();
        /// <summary>
        /// Wrapper for a saved card. It is taken from the constructor argument, then from the
        /// cache, then built from the card, and it stays null when the card has no id.
        /// </summary>
        private OrderWrapper orderWrapperPreCached;
        private OrdersMain orderForm;
        private Repair_Jobcard repairJobcard;
        private Leads leadSet;
        private Jobs jobSelected;
        private Stock RepairStockSelected;
        private ConstructionPriceCalculatorOld priceCalculatorOld;
        /// <summary>
        /// True when the constructor received no card and created a blank Jobcard instead.
        /// </summary>
        private bool newOrder;
        private bool newVo;
        private int JObcardVoId;
        private bool autobalance;
        private bool negativevalue;
        private bool adminPayement;
        private bool startingUp;
        private int buttonToflash;
        private int stockType;
        private double extraBrick;
        private double extraCartage;
        private double builderTotal;
        private double petrolAmount;
        private double salesRepTotal;
        private double OutstandingAmount;
        /// <summary>
        /// The six totals below start at zero and are added to only in the constructor's job loop,
        /// so they describe the job lines loaded at that time.
        /// </summary>
        private double TotalmtoPave;
        private double TotalmPrice;
        private double TotalextraQ;
        private double TotalextraPrice;
        private double TotalRtotalExl;
        private double TotalRtotalInc;

        /// <summary>
        /// isRepair == 1 opens the repairs tab, and a non-null repairJobcard fills the repair grid.
        /// A null order yields a blank card with id 0, which skips all database loading and enables
        /// saving at once.
        /// </summary>
        public OrderWindow(Jobcard order, object wrapper, int isRepair, Repair_Jobcard repairJobcard, bool newVo, int voJobcardId)
        {
            // Stays true until the constructor's last statement, so it marks the whole time the
            // controls are being filled.
            this.startingUp = true;
            this.newVo = newVo;
            this.JObcardVoId = voJobcardId;
            this.repairJobcard = repairJobcard;
            this.newOrder = order == null;
            this.order = order == null ? new Jobcard() : order;
            // Starts empty so that an unsaved card passes through the job totals loop with nothing
            // to add.
            this.jobs = new ArrayList();
            this.jobsToRemove = new ArrayList();
            this.priceCalculator = new ConstructionPriceCalculator();
            this.priceCalculatorOld = new ConstructionPriceCalculatorOld();

            InitializeComponent();
            initialiseStockinOrderGrid();
            initialiseExtraStockGrid();
            repairJobsGrid.initialize("RepairStock");
            // Each grid row wraps a Repair_Jobs object, and the display delegates cast it back to
            // read the code and quantity.
            repairJobsGrid.addColumn("Code", 300).DelegateToDisplayString = delegate (SELTEZA.Grid.ObjectWrapper wrap) { return ((Repair_Jobs)wrap.getObject()).stock_code; };
            repairJobsGrid.addColumn("Quantity", 80).DelegateToDisplayString = delegate (SELTEZA.Grid.ObjectWrapper wrap) { return ((Repair_Jobs)wrap.getObject()).quantity.ToString(); };

            RaldeVikWrapper cache = RaldeVikCache.getCache().RaldeVikWrapper;
            foreach (SupplierWrapper sup in cache.suppliers.Values)
            {
                TreeNode pavingNode = new TreeNode(sup.supplier.supplier_name);
                TreeNode extrasNode = new TreeNode(sup.supplier.supplier_name);
                foreach (StockWrapper sw in cache.Stock.Values)
                {
                    // Only undeleted stock of the current supplier is listed. Any deleted value
                    // other than "no" hides the item.
                    if (sw.stock.supplier != sup.supplier.id || sw.stock.deleted != "no")
                        continue;
                    string text = sw.stock.stock_code + " " + sw.stock.name + " " + sw.stock.type + " " + sw.stock.colour + " " + sw.stock.size;
                    // Codes starting with "EXT" go under the extras tree and every other code
                    // under paving. The code is also the node key, which treeView1_AfterSelect
                    // matches later.
                    if (sw.stock.stock_code.StartsWith("EXT"))
                        extrasNode.Nodes.Add(sw.stock.stock_code, text);
                    else
                        pavingNode.Nodes.Add(sw.stock.stock_code, text);
                }
                // A supplier with no listed items in a group gets no node in that group's trees.
                // The repair trees receive clones because a TreeNode can belong to only one tree
                // at a time.
                if (pavingNode.Nodes.Count > 0)
                {
                    treeView1.Nodes.Add(pavingNode);
                    tvStockRepairs.Nodes.Add((TreeNode)pavingNode.Clone());
                }
                if (extrasNode.Nodes.Count > 0)
                {
                    treeView2.Nodes.Add(extrasNode);
                    tvExtraRepairs.Nodes.Add((TreeNode)extrasNode.Clone());
                }
            }

            // The two allocation combos get their own item arrays from getAllEmployeesCB, filled
            // before the card's selections are matched against them below.
            cbAllocatedToSalesRep.Items.AddRange(cache.getSalesRepEmployeesCB());
            cb_builders.Items.AddRange(cache.getBuilderEmployeesCB());
            cbOverRideAllocated.Items.AddRange(cache.getAllEmployeesCB());
            cbConstructionAllocated.Items.AddRange(cache.getAllEmployeesCB());
            cb_lead_source.Items.AddRange(cache.getHearAboutUsCB());
            cb_suburb.Items.AddRange(cache.getAreasCB());

            // Card fields are copied one to one. Integer flags become checkboxes that are ticked
            // only for 1, except seal, which is ticked only for 2.
            Jobcard card = this.order;
            cb_title.Text = card.title;
            tb_name.Text = card.first_names;
            tb_surname.Text = card.surname;
            tb_tel_home.Text = card.home_tel;
            tb_tel_work.Text = card.work_tel;
            tb_tel_cell.Text = card.cell_tel;
            tb_email.Text = card.email_address;
            tb_vat_number.Text = card.vat_number;
            cb_home_type.Text = card.home_type;
            cb_lead_source.Text = card.lead_source;
            cb_area_to_pave.Text = card.area_to_pave;
            tb_number.Text = card.street_number;
            tb_street.Text = card.street_name;
            cb_street_type.Text = card.street_type;
            tb_complex_name.Text = card.complex_name;
            cb_suburb.Text = card.suburb;
            cb_town.Text = card.town;
            tb_address.Text = card.address;
            cb_residential_or_commercial.Text = card.residential_or_commercial;
            cbIsCompany.Checked = card.is_company == 1;
            tbCompanyname.Text = card.company_name;
            cbHasGrass.Checked = card.has_grass == 1;
            cbSeal.Checked = card.seal == 2;
            tbContractDate.Text = card.contract_date;
            tbApprovalDate.Text = card.approval_date;
            tbBricksOnSite.Text = card.bricks_on_site_date;
            tbStartingDate.Text = card.starting_date;
            tbCompletionDate.Text = card.completion_date;
            tbPendingUntil.Text = card.pending_until_date;
            tbDueDate.Text = card.due_date;
            textBox9.Text = card.guarantee_from_date;
            textBox10.Text = card.guarantee_to_date;
            tb_comments.Text = card.comment;
            rtbActualComments.Text = card.actual_comments;
            richTextBox1.Text = card.credit_note_comment;
            cbAllocatedToSalesRep.Text = card.allocated_to;
            // Selects the item whose id matches. If none matches, the combo stays unselected; with
            // duplicate ids, the last match wins.
            foreach (ComboBoxItem item in cbOverRideAllocated.Items)
                if (item.id == card.allocated_to_employee_id)
                    cbOverRideAllocated.SelectedItem = item;
            foreach (ComboBoxItem item in cbConstructionAllocated.Items)
                if (item.id == card.construction_allocated_to)
                    cbConstructionAllocated.SelectedItem = item;
            if (card.builders != null)
            {
                // builders holds employee ids separated by semicolons. A part that doesn't parse
                // becomes 0, and any id whose cache lookup gives null adds no list item.
                foreach (string id in card.builders.Split(';'))
                {
                    int builderId = 0;
                    int.TryParse(id, out builderId);
                    EmployeeWrapper ew = (EmployeeWrapper)cache.Employees[builderId];
                    if (ew != null)
                    {
                        ListViewItem lvi = new ListViewItem(ew.employee.employee_name);
                        lvi.Tag = ew.employee;
                        listView1.Items.Add(lvi);
                    }
                }
            }

            // Money values are formatted through returnPriceInRands, except discount and credit,
            // which use plain ToString.
            lblContractPrice.Text = cache.returnPriceInRands(card.contract_price.ToString());
            // Setting a NumericUpDown value outside its Minimum and Maximum throws, so the
            // contract price must lie within the control's range.
            nudContractPrice.Value = (decimal)card.contract_price;
            lblDSalePrice.Text = cache.returnPriceInRands(card.sale_price.ToString());
            lblVAT.Text = cache.returnPriceInRands(card.vat.ToString());
            lblPavingTotal.Text = cache.returnPriceInRands(card.paving_total.ToString());
            lblExtraTotal.Text = cache.returnPriceInRands(card.extra_total.ToString());
            lblDiscountGiven.Text = card.discount.ToString();
            lblActualMetres.Text = cache.returnPriceInRands(card.actual_metres.ToString());
            lblSalvageMetres.Text = cache.returnPriceInRands(card.company_metres.ToString());
            lblDifference.Text = cache.returnPriceInRands(card.difference_metres.ToString());
            lblRepSMetres.Text = cache.returnPriceInRands(card.salvage_metres.ToString());
            lblVOPrc.Text = cache.returnPriceInRands(card.vo_price.ToString());
            lblTotalComm.Text = cache.returnPriceInRands(card.total_com.ToString());
            lblPavingComm.Text = cache.returnPriceInRands(card.paving_com.ToString());
            lblExtraComm.Text = cache.returnPriceInRands(card.extra_com.ToString());
            lblOverQuote.Text = cache.returnPriceInRands(card.over_quote_com.ToString());
            lblExtraPercent.Text = cache.returnPriceInRands(card.approved_extra_amount.ToString());
            cbApproveExtraPercent.Checked = card.extra_approved == 1;
            lblTotalProfit.Text = cache.returnPriceInRands(card.profit.ToString());
            lblTotalOverride.Text = cache.returnPriceInRands(card.override_amount.ToString());
            LblTotalConstruction.Text = cache.returnPriceInRands(card.total_construction.ToString());
            lblFu.Text = cache.returnPriceInRands(card.total_fu.ToString());
            cbManualFU.Checked = card.manual_fu == 1;
            lblDeductions.Text = cache.returnPriceInRands(card.total_deductions.ToString());
            lblTbo.Text = cache.returnPriceInRands(card.tbo.ToString());
            lblActProf.Text = cache.returnPriceInRands(card.tbo_prof.ToString());
            lblDepositPaid.Text = cache.returnPriceInRands(card.deposit.ToString());
            lblTotalPaid.Text = cache.returnPriceInRands(card.payment_made.ToString());
            lblTotalOPutstanding.Text = cache.returnPriceInRands(card.payment_due.ToString());
            lblCredit.Text = card.credit_amount.ToString();
            construction = card.total_construction;
            funds = card.total_funds;

            cbSignOffRecieved.Checked = card.sign_off_apporved == 1;
            cbJobCompleted.Checked = card.complete == 1;
            // A null deleted value counts as not cancelled, and any value other than "no" ticks
            // the box.
            cbJobcancelled.Checked = card.deleted != null && card.deleted != "no";
            cbPetrolPaid.Checked = card.petrol_paid == 1;
            cbBuilderInvoiced.Checked = card.builder_invoiced == 1;
            cbSalesRepInvoiced.Checked = card.sales_rep_invoiced == 1;
            cbOverridePaid.Checked = card.override_paid == 1;
            cbConstructionPaid.Checked = card.construction_paid == 1;
            cbFundsPaid.Checked = card.funds_paid == 1;

            if (card.id > 0)
            {
                // The passed wrapper is used only if it is an OrderWrapper. Otherwise the cached
                // one is used, and failing that a new wrapper is built around the card.
                orderWrapperPreCached = wrapper as OrderWrapper;
                if (orderWrapperPreCached == null)
                    orderWrapperPreCached = (OrderWrapper)cache.Orders[card.id];
                if (orderWrapperPreCached == null)
                    orderWrapperPreCached = new OrderWrapper(card, null);
                // Replaces the empty list with this card's undeleted job lines.
                jobs = RaldeVikCache.getCache().connect.retrieveAll(new Jobs(), "WHERE deleted = 'no' AND `order` = " + card.id.ToString());
                ArrayList vos = RaldeVikCache.getCache().connect.retrieveAll(new Vo(), "WHERE deleted = 'no' AND jobcard = " + card.id.ToString());
                // Only the first undeleted Vo row is used. When none exists, one is created for
                // this card and saved, and the returned object is kept so its id can drive the
                // Vo_Job query below.
                if (vos.Count > 0)
                    vo = (Vo)vos[0];
                else
                {
                    vo = new Vo();
                    vo.jobcard = card.id;
                    vo.deleted = "no";
                    vo = (Vo)RaldeVikCache.getCache().connect.save(vo);
                }
                Vo_JobList = RaldeVikCache.getCache().connect.retrieveAll(new Vo_Job(), "WHERE deleted = 'no' AND vo = " + vo.id.ToString());
                // The label is hidden as soon as the query finds any Order_Stock row for this
                // order.
                if (RaldeVikCache.getCache().connect.retrieveAll(new Order_Stock(), "WHERE order_id = " + card.id.ToString()).Count > 0)
                    lblOrderStock.Visible = false;
            }
            else
                vo = new Vo();

            ArrayList paving = new ArrayList();
            ArrayList extra = new ArrayList();
            foreach (Jobs job in jobs)
            {
                // Treats returnVAT's value as a percentage. For example, a line of 1000 with a
                // value of 15 gives 1000 / 100 * 15 + 1000 = 1150 including VAT.
                double incl = (job.total_price / 100 * cache.returnVAT(card)) + job.total_price;
                TotalRtotalExl += job.total_price;
                TotalRtotalInc += incl;
                // Stock type 1 counts as paving and any other value as an extra. Lines with fu not
                // 0 still add to the quantities and the overall totals, but not to the paving or
                // extra price totals. For example, a paving line of 20 units at 2000 with fu 1
                // adds 20 to metres to pave and 2000 to the excl total, and nothing to
                // TotalmPrice.
                if (job.stock_type == 1)
                {
                    if (job.fu == 0)
                        TotalmPrice += job.total_price;
                    TotalmtoPave += job.quantity;
                    paving.Add(job);
                }
                else
                {
                    if (job.fu == 0)
                        TotalextraPrice += job.total_price;
                    TotalextraQ += job.quantity;
                    extra.Add(job);
                }
            }
            // The grids get the split lists, while the text boxes below show the accumulated
            // totals.
            stockInOrderGrid.setObjects(paving);
            ExtraStockInOrder_grid.setObjects(extra);
            tb_ovTotalExcl.Text = cache.returnPriceInRands(TotalRtotalExl.ToString());
            tb_ovTotalIncl.Text = cache.returnPriceInRands(TotalRtotalInc.ToString());
            tb_ovExtraR.Text = cache.returnPriceInRands(TotalextraPrice.ToString());
            tb_ovM2SoldAt.Text = cache.returnPriceInRands(TotalmPrice.ToString());
            tb_ovM2toPave.Text = TotalmtoPave.ToString();
            tb_ovQuantityExtra.Text = cache.returnPriceInRands(TotalextraQ.ToString());

            vo1.SetWindow(this, card);
            vo1.setVO(vo, Vo_JobList);

            if (repairJobcard != null)
                setRepaiGridObjects();
            if (isRepair == 1)
                tabControl1.SelectedTab = tabRepairs;

            // A blank card with id 0 can be saved straight away; for saved cards the save button
            // is left as it is.
            if (card.id == 0)
                btn_save.Enabled = true;
            startingUp = false;
        }

        /// <summary>
        /// Overwrites the customer, address, allocation and comment controls with the lead's values
        /// and links the card to it through order.lead. Dates, prices and job lines are untouched,
        /// so calling this after the constructor replaces only what the card supplied for those
        /// fields.
        /// </summary>
        public void populateFromlead(Leads lead)
        {
            leadSet = lead;
            order.lead = lead.id;
            cb_title.Text = lead.title;
            tb_name.Text = lead.first_names;
            tb_surname.Text = lead.surname;
            tb_tel_home.Text = lead.home_tel;
            tb_tel_work.Text = lead.work_tel;
            tb_tel_cell.Text = lead.cell_tel;
            tb_email.Text = lead.email_address;
            tb_vat_number.Text = lead.vat_number;
            cb_home_type.Text = lead.home_type;
            cb_lead_source.Text = lead.lead_source;
            cb_area_to_pave.Text = lead.area_to_pave;
            tb_number.Text = lead.street_number;
            tb_street.Text = lead.street_name;
            cb_residential_or_commercial.Text = lead.residential_or_commercial;
            tb_complex_name.Text = lead.complex_name;
            cb_suburb.Text = lead.suburb;
            cb_town.Text = lead.town;
            tb_address.Text = lead.address;
            cb_street_type.Text = lead.street_type;
            cbIsCompany.Checked = lead.is_company == 1;
            tbCompanyname.Text = lead.company_name;
            cbAllocatedToSalesRep.Text = lead.allocated_to;
            tb_comments.Text = lead.comment;
        }

        public void setOrderForm(OrdersMain form)
        {
            orderForm = form;
        }

        /// <summary>
        /// Does nothing until setOrderForm has supplied the main orders form.
        /// </summary>
        public void refreshListViewRepairs()
        {
            if (orderForm != null)
                orderForm.RefreshRepairsGrid();
        }

        private void btnbalance_Click(object sender, EventArgs e)
        {
            dothebalance(true);
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Only level 1 nodes, the stock items under a supplier, react; clicking a supplier
            // node changes nothing.
            if (treeView1.SelectedNode.Level == 1)
            {
                // Scans the cached stock for the code stored as the node's key and stops at the
                // first match. stockType 1 is the value the job loop treats as paving.
                foreach (StockWrapper x in RaldeVikCache.getCache().RaldeVikWrapper.Stock.Values)
                {
                    if (x.stock.stock_code == treeView1.SelectedNode.Name)
                    {
                        stockSelected = x.stock;
                        tb_search_code.Text = x.stock.stock_code;
                        stockType = 1;
                        lblStockSelected.Text = "Stock selected: " + x.stock.name + " " + x.stock.type + " " + x.stock.colour + " " + x.stock.size;
                        break;
                    }
                }
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Starts a new Excel instance with a blank workbook. The finally block closes the
            // workbook without saving and quits Excel whether or not the export succeeds.
            Excel.Application oXL = new Excel.ApplicationClass();
            Excel._Workbook oWB = (Excel._Workbook)(oXL.Workbooks.Add(Missing.Value));
            Excel._Worksheet oSheet = (Excel._Worksheet)oWB.ActiveSheet;

            oSheet.Cells[2, 5] = "Job card";
            oSheet.Cells[3, 5] = RaldeVikCache.getCache().RaldeVikWrapper.FranchiseName;
            oSheet.Cells[4, 1] = "Order#: " + order.id.ToString();
            oSheet.Cells[4, 7] = "Date: ";
            oSheet.Cells[4, 8] = DateTime.Today.ToShortDateString();
            oSheet.Cells[5, 1] = "Client: " + cb_title.Text + " " + tb_name.Text + " " + tb_surname.Text;
            oSheet.Cells[6, 1] = "Address: " + tb_number.Text + " " + tb_street.Text + " " + cb_suburb.Text + " " + cb_town.Text;
            // Receives the sheet and 6, the last header row written above.
            printBodyPRINT(oSheet, 6);

            // Any exception from creating the folder, exporting or opening the PDF is caught
            // without a message.
            try
            {
                // FileLocations is joined by plain concatenation, so it must end with a path
                // separator for the folder to sit inside it.
                if (!System.IO.Directory.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "JobCards\\"))
                {
                    System.IO.Directory.CreateDirectory(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "JobCards");
                }
                // The name has no extension, and the file opened is this path plus ".pdf". For
                // example, order 42 gives "Order Number 42.pdf" in JobCards, and an unsaved card
                // exports as order 0.
                string exportTo = RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "JobCards\\" + "Order Number " + order.id.ToString();
                oWB.ExportAsFixedFormat(Excel.XlFixedFormatType.xlTypePDF, exportTo);
                Process.Start(exportTo + ".pdf");
            }
            catch (Exception)
            {
            }
            finally
            {
                oWB.Close(false, Type.Missing, Type.Missing);
                oXL.Quit();
            }
        }

        /// <summary>
        /// Builds a receipt for one payment from the card and payment fields. The total paid and
        /// outstanding figures are read from the window's labels, so they show whatever those
        /// labels hold when this runs.
        /// </summary>
        private void createReportRec(Jobcard card, Payments payment)
        {
            Excel.Application oXL = new Excel.ApplicationClass();
            Excel._Workbook oWB = (Excel._Workbook)(oXL.Workbooks.Add(Missing.Value));
            Excel._Worksheet oSheet = (Excel._Worksheet)oWB.ActiveSheet;

            oSheet.Cells[2, 5] = "Payment receipt";
            oSheet.Cells[3, 5] = RaldeVikCache.getCache().RaldeVikWrapper.FranchiseName;
            oSheet.Cells[4, 7] = "Date: ";
            oSheet.Cells[4, 8] = payment.date;
            oSheet.Cells[6, 1] = "Order#:";
            oSheet.Cells[6, 2] = card.id.ToString();
            oSheet.Cells[7, 1] = "Client:";
            oSheet.Cells[7, 2] = card.title + " " + card.first_names + " " + card.surname;
            oSheet.Cells[8, 1] = "Contract price:";
            oSheet.Cells[8, 2] = "R" + RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(card.contract_price.ToString());
            oSheet.Cells[9, 1] = "Amount paid:";
            oSheet.Cells[9, 2] = "R" + RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(payment.amount.ToString());
            oSheet.Cells[10, 1] = "Total paid:";
            oSheet.Cells[10, 2] = "R" + RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(lblTotalPaid.Text);
            oSheet.Cells[11, 1] = "Outstanding:";
            oSheet.Cells[11, 2] = "R" + RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(lblTotalOPutstanding.Text);
            oSheet.Cells[12, 1] = "Received by:";
            oSheet.Cells[12, 2] = payment.employee;

            try
            {
                if (!System.IO.Directory.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "Receipts\\"))
                {
                    System.IO.Directory.CreateDirectory(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "Receipts");
                }
                // Each payment gets its own file. For example, order 42 with payment 7 gives
                // "Order Number 42 Receipt 7.pdf" under Receipts.
                string exportTo = RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "Receipts\\" + "Order Number " + card.id.ToString() + " Receipt " + payment.id.ToString();
                oWB.ExportAsFixedFormat(Excel.XlFixedFormatType.xlTypePDF, exportTo);
                Process.Start(exportTo + ".pdf");
            }
            catch (Exception)
            {
            }
            finally
            {
                // Closes the workbook without saving and quits Excel on every path, including
                // after a failed export.
                oWB.Close(false, Type.Missing, Type.Missing);
                oXL.Quit();
            }
        }
    }
}
