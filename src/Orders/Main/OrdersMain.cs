/*
 * Shows two grids of jobcards, orders and repairs, filled from the shared cache's wrapper, and
 * sends searches, refreshes and payment dialogs through that cache before rebuilding rows.
 * refreshGrid splits the cached orders into a current list and a QC list of fully paid jobcards.
 * The Current and QC buttons swap the grid between those lists, and their background colours are
 * also the record of which view is showing. The searchId flag widens which orders refreshGrid
 * keeps. Each grid column supplies delegates that compute display text, a sort key or a coloured
 * status square for one row.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using SELTEZA.Grid;
using RaldeVik.Qservice;
using RaldeVik.Cache;
using RaldeVik.Properties;
using MySql.Data.MySqlClient;
using RaldeVik.Reports;

namespace RaldeVik.Orders {
    /// <summary>
    /// User control that owns the orders grid on the first tab and the repairs grid on the second;
    /// its state lives partly in fields and partly in button colours.
    /// </summary>
    public class OrdersMain : System.Windows.Forms.UserControl {
        /// <summary>
        /// When true, refreshGrid keeps orders that have a repair jobcard and fully paid orders
        /// that are already complete. Searches and SHOW ALL set it; Refresh and the payment dialogs
        /// clear it.
        /// </summary>
        public bool searchId = false;
        /// <summary>
        /// Mirrors whether the grid's info popup is enabled. The constructor flips it from true to
        /// false, so the control starts with the popup off and the toggle button red.
        /// </summary>
        public bool ShowPopup = true;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Panel panel1;
        private SELTEZAGrid ordersGrid;
        /// <summary>
        /// Filled only by searchCompletedOrders, keyed by jobcard id; it is cleared at the start of
        /// each such search.
        /// </summary>
        public Hashtable searchedOrders = new Hashtable();
        /// <summary>
        /// Job wrappers loaded by searchCompletedOrders, keyed by job id; they are passed into each
        /// OrderWrapper built there.
        /// </summary>
        public Hashtable searchJobs = new Hashtable();
        /// <summary>
        /// Repair job wrappers loaded by searchCompletedOrders, keyed by repair job id and cleared
        /// with the other search tables.
        /// </summary>
        public Hashtable searchRepairJobs = new Hashtable();
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbTogglePopup;
        private System.Windows.Forms.ToolStripButton tsbRefresh;
        private System.Windows.Forms.ToolStripTextBox txSearch;
        private System.Windows.Forms.ToolStripButton btnSearch;
        private System.Windows.Forms.ToolStripButton tsbSearchCompleted;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Context menu shown by a right-click on an order row that still owes money, and only for
        /// employees who may take payments.
        /// </summary>
        private ContextMenu menu = new ContextMenu();
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripButton tsbExcel;
        private System.Windows.Forms.ToolStripDropDownButton tsddOrderBy;
        private System.Windows.Forms.ToolStripMenuItem sHOWALLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sORTBYDATEToolStripMenuItem;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel panel3;
        private SELTEZAGrid repairsGrid;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox1;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        /// <summary>
        /// Rows for the QC view: orders with all four payment flags set. refreshGrid replaces this
        /// list with a new one, and btnQc_Click shows it as is.
        /// </summary>
        private ArrayList qcJobcard = new ArrayList();
        /// <summary>
        /// Rows for the Current view: orders with at least one payment flag not set. It is rebuilt
        /// together with qcJobcard.
        /// </summary>
        private ArrayList currentJobcards = new ArrayList();
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button btnQc;
        private Button btnCurrent;
        private System.Windows.Forms.ToolStripDropDownButton tsddPayments;
        private System.Windows.Forms.ToolStripMenuItem payPetrolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem paySalesRepToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem grossProfitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem payOverrideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem payBuilderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem outstandingPetrolToolStripMenuItem;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the controls and, if the cache wrapper is loaded, sets up both grids and fills
        /// them. If the wrapper is null, the grids get no columns and no rows.
        /// </summary>
        public OrdersMain() {
            InitializeComponent();
            toolStrip2.Visible = true;
            // Everything below depends on the cache wrapper; without it the constructor leaves
            // only the designer layout.
            if (RaldeVikCache.getCache().RaldeVikWrapper != null)
            {
                ArrayList list = new ArrayList(RaldeVikCache.getCache().RaldeVikWrapper.Orders.Values);
                // filterMainGrid also paints the Current button as selected, which tells
                // refreshGrid later that the Current view is active.
                ArrayList filteredList = filterMainGrid(list);
                ArrayList repairs = new ArrayList(RaldeVikCache.getCache().RaldeVikWrapper.repairJobcards.Values);
                // Columns are defined here, before setObjects hands rows to the grids.
                initializeOrdersGrid();
                initializeRepairsGrid();
                this.ordersGrid.setObjects(filteredList);
                this.repairsGrid.setObjects(repairs);
                // Starts with the info popup off, which matches ShowPopup after the flip below.
                this.ordersGrid.setShowInfo(false);
                // Flips the initial true to false so that the toggle colour and setShowInfo(false)
                // agree.
                if (ShowPopup)
                    ShowPopup = false;
                else
                    ShowPopup = true;

                if (ShowPopup)
                    tsbTogglePopup.BackColor = Color.LightGreen;
                else
                    tsbTogglePopup.BackColor = Color.Tomato;

                // Sorts the orders grid by its fourth column, Order #, using that column's
                // zero-padded id key.
                this.ordersGrid.SortColumn(3);
                this.ordersGrid.SortColumn(3);
                
            }
        }
        /// <summary>
        /// Returns the orders that have no repair jobcard and lack at least one payment flag. Along
        /// the way it appends the fully paid ones to qcJobcard and the others to currentJobcards.
        /// The two fields are not cleared first, so each call adds to what is already there.
        /// </summary>
        public ArrayList filterMainGrid(ArrayList list) {
            // Gray marks the active view button. refreshGrid reads btnCurrent's colour to decide
            // which list to show.
            btnCurrent.BackColor = Color.Gray;
            btnQc.BackColor = Color.LightGray;
            ArrayList result = new ArrayList();
            foreach (OrderWrapper wrap in list) {
                if (wrap.order.repair_jobcard == 0) {
                    // Every order reaching this line already has repair_jobcard == 0, so this test
                    // always passes here.
                    if (wrap.order.repair_jobcard == 0 || searchId) {
                        // An order counts as fully paid only when builder, petrol, override and
                        // sales rep flags are all exactly 1. A flag of 2, for example, keeps the
                        // order in the current list.
                        if (wrap.order.builder_invoiced == 1 && wrap.order.petrol_paid == 1 && wrap.order.override_paid == 1 && wrap.order.sales_rep_invoiced == 1) {
                            qcJobcard.Add(wrap);
                        } else {
                            result.Add(wrap);
                            currentJobcards.Add(wrap);
                        }
                    }
                }
            }
            // The result holds the same orders that were added to currentJobcards in this call.
            return result;
        }
        /// <summary>
        /// Reloads the cache first, then reads the repair jobcards afresh, so newly saved repairs
        /// appear.
        /// </summary>
        public void RefreshRepairsGrid()
        {
            RaldeVikCache.getCache().RaldeVikWrapper.refresh();
            ArrayList repairs = new ArrayList(RaldeVikCache.getCache().RaldeVikWrapper.repairJobcards.Values);
            this.repairsGrid.setObjects(repairs);           
        }
        /// <summary>
        /// Copies the table into a list. Enumerating a Hashtable yields DictionaryEntry items, so
        /// the cast to RepairJobcardWrapper throws on any non-empty table.
        /// </summary>
        public ArrayList filterRepairGrid(Hashtable list)
        {
            ArrayList result = new ArrayList();
            foreach (RepairJobcardWrapper wrap in list)
            {

                result.Add(wrap);
            }
            return result;
        }
        /// <summary>
        /// Rebuilds both order lists from the cache and shows the list for whichever view button is
        /// marked active. Callers change the cache's order set first (search, dispatch, refresh)
        /// and then call this.
        /// </summary>
        public void refreshGrid() {
            ArrayList list = new ArrayList(RaldeVikCache.getCache().RaldeVikWrapper.Orders.Values);

            // New list objects are created rather than cleared, so any enumeration of the old
            // lists, as in btnQc_Click, keeps its own copy.
            currentJobcards = new ArrayList();
            qcJobcard = new ArrayList();
            foreach (OrderWrapper wrap in list) {
                // Without a search, orders tied to a repair jobcard are left out; with searchId
                // set, every order in the cache is considered.
                if (wrap.order.repair_jobcard == 0 || searchId) {
                    if (wrap.order.builder_invoiced == 1 && wrap.order.petrol_paid == 1 && wrap.order.override_paid == 1 && wrap.order.sales_rep_invoiced == 1) {
                        // A fully paid order goes to QC only while it is not complete, unless a
                        // search is active, in which case completed ones show too. Fully paid,
                        // completed orders outside a search appear in neither list.
                        if(wrap.order.complete == 0 || searchId)
                            qcJobcard.Add(wrap);
                    } else {
                        currentJobcards.Add(wrap);
                    }
                }
            }
            // The view is read from btnCurrent's colour: LightGray means QC is showing. Any other
            // colour, including the designer's SystemColors.Control, selects Current.
            bool current = true;
            if (btnCurrent.BackColor == Color.LightGray) current = false;

            // Repaints both buttons so that the colour state stays consistent with the list now
            // shown.
            if (!current) {
                btnCurrent.BackColor = Color.LightGray;
                btnQc.BackColor = Color.Gray;
                ordersGrid.setObjects(qcJobcard);                 
            } else {
            ordersGrid.setObjects(currentJobcards);
            btnCurrent.BackColor = Color.Gray;
            btnQc.BackColor = Color.LightGray;
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Releases the designer's component container before the base control cleans up.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrdersMain));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbTogglePopup = new System.Windows.Forms.ToolStripButton();
            this.tsbRefresh = new System.Windows.Forms.ToolStripButton();
            this.txSearch = new System.Windows.Forms.ToolStripTextBox();
            this.btnSearch = new System.Windows.Forms.ToolStripButton();
            this.tsbSearchCompleted = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbExcel = new System.Windows.Forms.ToolStripButton();
            this.tsddOrderBy = new System.Windows.Forms.ToolStripDropDownButton();
            this.sHOWALLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sORTBYDATEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.tsddPayments = new System.Windows.Forms.ToolStripDropDownButton();
            this.payPetrolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.paySalesRepToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grossProfitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.payOverrideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.payBuilderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.outstandingPetrolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripTextBox1 = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnCurrent = new System.Windows.Forms.Button();
            this.btnQc = new System.Windows.Forms.Button();
            this.ordersGrid = new SELTEZA.Grid.SELTEZAGrid();
            this.repairsGrid = new SELTEZA.Grid.SELTEZAGrid();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ordersGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repairsGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(750, 550);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.ItemSize = new Size(80,27);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = SystemColors.Control;
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(742, 524);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Orders";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.splitContainer1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(736, 518);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(583, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "(SP=Sales Rep paid | OP = Override paid | BP = Builder paid | PP = Petrol paid || " +
                "CP = Construction Paid || FP = Funds Paid)";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbTogglePopup,
            this.tsbRefresh,
            this.txSearch,
            this.btnSearch,
            this.tsbSearchCompleted,
            this.toolStripSeparator1,
            this.tsbExcel,
            this.tsddOrderBy,
            this.toolStripButton6,
            this.tsddPayments});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(736, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbTogglePopup
            // 
            this.tsbTogglePopup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.tsbTogglePopup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbTogglePopup.Image = ((System.Drawing.Image)(resources.GetObject("tsbTogglePopup.Image")));
            this.tsbTogglePopup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTogglePopup.Name = "tsbTogglePopup";
            this.tsbTogglePopup.Size = new System.Drawing.Size(83, 22);
            this.tsbTogglePopup.Text = "toggle popup";
            this.tsbTogglePopup.Click += new System.EventHandler(this.tsbTogglePopup_Click);
            // 
            // tsbRefresh
            // 
            this.tsbRefresh.Image = global::RaldeVik.Properties.Resources.Refresh_32;
            this.tsbRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRefresh.Name = "tsbRefresh";
            this.tsbRefresh.Size = new System.Drawing.Size(66, 22);
            this.tsbRefresh.Text = "Refresh";
            this.tsbRefresh.Click += new System.EventHandler(this.tsbRefresh_Click);
            // 
            // txSearch
            // 
            this.txSearch.Name = "txSearch";
            this.txSearch.Size = new System.Drawing.Size(100, 25);
            this.txSearch.Text = "Order # Surname";
            this.txSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txSearch_KeyDown);
            this.txSearch.Click += new System.EventHandler(this.txSearch_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(46, 22);
            this.btnSearch.Text = "Search";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // tsbSearchCompleted
            // 
            this.tsbSearchCompleted.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSearchCompleted.Image = ((System.Drawing.Image)(resources.GetObject("tsbSearchCompleted.Image")));
            this.tsbSearchCompleted.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSearchCompleted.Name = "tsbSearchCompleted";
            this.tsbSearchCompleted.Size = new System.Drawing.Size(108, 22);
            this.tsbSearchCompleted.Text = "Search Completed";
            this.tsbSearchCompleted.Click += new System.EventHandler(this.tsbSearchCompleted_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbExcel
            // 
            this.tsbExcel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbExcel.Image = global::RaldeVik.Properties.Resources.page_excel;
            this.tsbExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExcel.Name = "tsbExcel";
            this.tsbExcel.Size = new System.Drawing.Size(23, 22);
            this.tsbExcel.Text = "tsbExcel";
            this.tsbExcel.Click += new System.EventHandler(this.tsbExcel_Click);
            // 
            // tsddOrderBy
            // 
            this.tsddOrderBy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsddOrderBy.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sHOWALLToolStripMenuItem,
            this.sORTBYDATEToolStripMenuItem});
            this.tsddOrderBy.Image = ((System.Drawing.Image)(resources.GetObject("tsddOrderBy.Image")));
            this.tsddOrderBy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddOrderBy.Name = "tsddOrderBy";
            this.tsddOrderBy.Size = new System.Drawing.Size(66, 22);
            this.tsddOrderBy.Text = "Order by";
            // 
            // sHOWALLToolStripMenuItem
            // 
            this.sHOWALLToolStripMenuItem.Name = "sHOWALLToolStripMenuItem";
            this.sHOWALLToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.sHOWALLToolStripMenuItem.Text = "SHOW ALL";
            this.sHOWALLToolStripMenuItem.Click += new System.EventHandler(this.sHOWALLToolStripMenuItem_Click);
            // 
            // sORTBYDATEToolStripMenuItem
            // 
            this.sORTBYDATEToolStripMenuItem.Name = "sORTBYDATEToolStripMenuItem";
            this.sORTBYDATEToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.sORTBYDATEToolStripMenuItem.Text = "SORT BY DATE";
            this.sORTBYDATEToolStripMenuItem.Click += new System.EventHandler(this.sORTBYDATEToolStripMenuItem_Click);
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton6.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton6.Image")));
            this.toolStripButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new System.Drawing.Size(101, 22);
            this.toolStripButton6.Text = "Advanced search";
            this.toolStripButton6.Click += new System.EventHandler(this.toolStripButton6_Click);
            // 
            // tsddPayments
            // 
            this.tsddPayments.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsddPayments.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.payPetrolToolStripMenuItem,
            this.paySalesRepToolStripMenuItem,
            this.grossProfitToolStripMenuItem,
            this.payOverrideToolStripMenuItem,
            this.payBuilderToolStripMenuItem,
            this.outstandingPetrolToolStripMenuItem});
            this.tsddPayments.Name = "tsddPayments";
            this.tsddPayments.Size = new System.Drawing.Size(70, 22);
            this.tsddPayments.Text = "Payments";
            // 
            // payPetrolToolStripMenuItem
            // 
            this.payPetrolToolStripMenuItem.Name = "payPetrolToolStripMenuItem";
            this.payPetrolToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.payPetrolToolStripMenuItem.Text = "Pay petrol";
            this.payPetrolToolStripMenuItem.Click += new System.EventHandler(this.payPetrolToolStripMenuItem_Click);
            // 
            // paySalesRepToolStripMenuItem
            // 
            this.paySalesRepToolStripMenuItem.Name = "paySalesRepToolStripMenuItem";
            this.paySalesRepToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.paySalesRepToolStripMenuItem.Text = "Invoice / pay sales rep";
            this.paySalesRepToolStripMenuItem.Click += new System.EventHandler(this.paySalesRepToolStripMenuItem_Click);
            // 
            // grossProfitToolStripMenuItem
            // 
            this.grossProfitToolStripMenuItem.Name = "grossProfitToolStripMenuItem";
            this.grossProfitToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.grossProfitToolStripMenuItem.Text = "Gross profit";
            this.grossProfitToolStripMenuItem.Click += new System.EventHandler(this.grossProfitToolStripMenuItem_Click);
            // 
            // payOverrideToolStripMenuItem
            // 
            this.payOverrideToolStripMenuItem.Name = "payOverrideToolStripMenuItem";
            this.payOverrideToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.payOverrideToolStripMenuItem.Text = "Pay override";
            this.payOverrideToolStripMenuItem.Click += new System.EventHandler(this.payOverrideToolStripMenuItem_Click);
            // 
            // payBuilderToolStripMenuItem
            // 
            this.payBuilderToolStripMenuItem.Name = "payBuilderToolStripMenuItem";
            this.payBuilderToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.payBuilderToolStripMenuItem.Text = "Pay builder";
            this.payBuilderToolStripMenuItem.Click += new System.EventHandler(this.payBuilderToolStripMenuItem_Click);
            // 
            // outstandingPetrolToolStripMenuItem
            // 
            this.outstandingPetrolToolStripMenuItem.Name = "outstandingPetrolToolStripMenuItem";
            this.outstandingPetrolToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.outstandingPetrolToolStripMenuItem.Text = "Outstanding petrol";
            this.outstandingPetrolToolStripMenuItem.Click += new System.EventHandler(this.outstandingPetrolToolStripMenuItem_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.panel3);
            this.tabPage2.Controls.Add(this.panel2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(742, 524);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Repairs";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.repairsGrid);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 32);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(736, 489);
            this.panel3.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.toolStrip2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(736, 29);
            this.panel2.TabIndex = 0;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripButton3,
            this.toolStripButton4,
            this.toolStripTextBox1,
            this.toolStripButton5});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(736, 25);
            this.toolStrip2.TabIndex = 0;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = global::RaldeVik.Properties.Resources._1358959642_System_Preferences;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(87, 22);
            this.toolStripButton1.Text = "New Repair";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Image = global::RaldeVik.Properties.Resources.invoice;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(112, 22);
            this.toolStripButton2.Text = "Complete repair";
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Image = global::RaldeVik.Properties.Resources.page_excel;
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(95, 22);
            this.toolStripButton3.Text = "Print to Excel";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.Image = global::RaldeVik.Properties.Resources.Refresh_32;
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(66, 22);
            this.toolStripButton4.Text = "Refresh";
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // toolStripTextBox1
            // 
            this.toolStripTextBox1.Name = "toolStripTextBox1";
            this.toolStripTextBox1.Size = new System.Drawing.Size(100, 25);
            this.toolStripTextBox1.Text = "Order#/Surname";
            this.toolStripTextBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.toolStripTextBox1_KeyDown);
            this.toolStripTextBox1.Click += new System.EventHandler(this.toolStripTextBox1_Click);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton5.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton5.Image")));
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(46, 22);
            this.toolStripButton5.Text = "Search";
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.splitContainer1.Panel1.Controls.Add(this.btnQc);
            this.splitContainer1.Panel1.Controls.Add(this.btnCurrent);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.ordersGrid);
            this.splitContainer1.Size = new System.Drawing.Size(736, 493);
            this.splitContainer1.SplitterDistance = 31;
            this.splitContainer1.TabIndex = 4;
            // 
            // btnCurrent
            // 
            this.btnCurrent.BackColor = SystemColors.Control;
            this.btnCurrent.FlatStyle = FlatStyle.Flat;
            this.btnCurrent.Location = new System.Drawing.Point(3, 6);
            this.btnCurrent.Name = "btnCurrent";
            this.btnCurrent.Size = new System.Drawing.Size(122, 23);
            this.btnCurrent.TabIndex = 0;
            this.btnCurrent.Text = "Current";
            this.btnCurrent.UseVisualStyleBackColor = false;
            this.btnCurrent.Click += new System.EventHandler(this.btnCurrent_Click);
            // 
            // btnQc
            // 
            this.btnQc.BackColor = SystemColors.Control;
            this.btnQc.FlatStyle = FlatStyle.Flat;
            this.btnQc.Location = new System.Drawing.Point(131, 6);
            this.btnQc.Name = "btnQc";
            this.btnQc.Size = new System.Drawing.Size(122, 23);
            this.btnQc.TabIndex = 1;
            this.btnQc.Text = "QC complete";
            this.btnQc.UseVisualStyleBackColor = false;
            this.btnQc.Click += new System.EventHandler(this.btnQc_Click);
            // 
            // ordersGrid
            // 
            this.ordersGrid.DataMember = "";
            this.ordersGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ordersGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.ordersGrid.Location = new System.Drawing.Point(0, 0);
            this.ordersGrid.Name = "ordersGrid";
            this.ordersGrid.SELTEZARowHeight = 35;
            this.ordersGrid.Selectable = true;
            this.ordersGrid.Size = new System.Drawing.Size(736, 458);
            this.ordersGrid.TabIndex = 2;
            this.ordersGrid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ordersGrid_MouseClick);
            this.ordersGrid.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ordersGrid_MouseDoubleClick);
            this.ordersGrid.MouseLeave += new System.EventHandler(this.ordersGrid_MouseLeave);
            // 
            // repairsGrid
            // 
            this.repairsGrid.DataMember = "";
            this.repairsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.repairsGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.repairsGrid.Location = new System.Drawing.Point(0, 0);
            this.repairsGrid.Name = "repairsGrid";
            this.repairsGrid.SELTEZARowHeight = 35;
            this.repairsGrid.Selectable = true;
            this.repairsGrid.Size = new System.Drawing.Size(736, 489);
            this.repairsGrid.TabIndex = 0;
            this.repairsGrid.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.repairsGrid_MouseDoubleClick);
            // 
            // OrdersMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Name = "OrdersMain";
            this.Size = new System.Drawing.Size(750, 550);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ordersGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repairsGrid)).EndInit();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Defines the orders grid columns in display order. Each column gets delegates that
        /// receive the row's ObjectWrapper and cast its object to OrderWrapper.
        /// </summary>
        private void initializeOrdersGrid() {
            this.ordersGrid.initialize("ORDERS");
            SELTEZAColumnStyle style = null;


            // Payment status square. Its sort key and its brush index come from the same rules, so
            // sorting groups rows by colour.
            style = ordersGrid.addColumn("ST", (int)(25));
            style.fixedWidth = true;
            style.DelegateToSortingString = delegate(ObjectWrapper wrap) {
                OrderWrapper wrapper = (OrderWrapper)wrap.getObject();
                int index = 0;
                // Rules for the index: due 0 gives 1, due above 0 gives 2, negative due stays 0.
                // It becomes 3 when something is owed and a deposit was paid or the amount owed
                // differs from the contract price. Example: contract 1000, due 1000, deposit 0
                // gives 2; due 600 gives 3.
                if (wrapper.order.payment_due == 0) index = 1;
                if (wrapper.order.payment_due > 0) index = 2;
                // && binds tighter than ||, so this reads as (due > 0 and deposit > 0) or (due > 0
                // and due differs from contract price).
                if (wrapper.order.payment_due > 0 && wrapper.order.deposit > 0 || wrapper.order.payment_due > 0 && wrapper.order.payment_due != wrapper.order.contract_price) 
                    index = 3;

                // Zero-pads to four digits, so 3 becomes "0003" and string order matches numeric
                // order.
                string sorting = string.Format("{0:0000}", index);
                return sorting;
            };
            style.DelegatePaint = delegate(ObjectWrapper wrap, Graphics g, Rectangle bounds, Brush backBrush, Brush foreBrush) {
                OrderWrapper wrapper = (OrderWrapper)wrap.getObject();
                int index = 0;
                if (wrapper.order.payment_due == 0) index = 1;
                if (wrapper.order.payment_due > 0) index = 2;
                if (wrapper.order.payment_due > 0 && wrapper.order.deposit > 0 || wrapper.order.payment_due > 0 && wrapper.order.payment_due != wrapper.order.contract_price) 
                    index = 3;
                string displayText = "";
                // Index 0 to 3 selects a brush from the shared status brush table.
                Brush paintBrush = LeadsWrapper.STAUTS_BRUSH[index];
                SELTEZAColumnStyle.paintSquareText(g, bounds, 12, paintBrush, displayText, backBrush, foreBrush);
            };
            // Seal status square, indexed by the order's seal value.
            style = ordersGrid.addColumn("SE", (int)(30));
            style.fixedWidth = true;
            style.DelegateToSortingString = delegate(ObjectWrapper wrap){ 
                OrderWrapper wrapper = (OrderWrapper)wrap.getObject();
                // Takes the order's stored seal value as the sort key before looking at its jobs.
                int index = wrapper.order.seal;
                // When the order's seal is 0 and any job uses a stock item whose seal is 1, sets
                // the order's seal to 1 and saves the order to the database. The key returned by
                // this call still uses the old value.
                foreach (JobsWrapper job in wrapper.Jobs.Values) { //loop to get stock jobs from wrapper
                    // The stock table is indexed by the job's stock id; a Hashtable returns null
                    // for a missing key, hence the null check below.
                    StockWrapper stockwrapper = (StockWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Stock[job.job.stock];
                    if (stockwrapper != null) {
                        if (index == 0 && stockwrapper.stock.seal == 1) {
                            wrapper.order.seal = 1;
					        RaldeVikCache.getCache().connect.save(wrapper.order);
                            // Stops after the first sealed stock item, so the order is saved at
                            // most once per call.
                            break;
                        }
                    }
                }

                string sorting = index.ToString();
                return sorting; 
            };
            // Runs the same seal check and save as the sort delegate, so drawing a row can also
            // write to the database.
            style.DelegatePaint = delegate(ObjectWrapper wrap, Graphics g, Rectangle bounds, Brush backBrush, Brush foreBrush) {
                OrderWrapper wrapper = (OrderWrapper)wrap.getObject();
                int index = wrapper.order.seal;
                foreach (JobsWrapper job in wrapper.Jobs.Values) { //loop to get stock jobs from wrapper
                    StockWrapper stockwrapper = (StockWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Stock[job.job.stock];
                    if (stockwrapper != null) {
                        if (index == 0 && stockwrapper.stock.seal == 1) {
                            wrapper.order.seal = 1;
                            RaldeVikCache.getCache().connect.save(wrapper.order);
                            break;
                        }
                    }
                }
                string displayText = "";
                // The seal value indexes the seal brush table directly; a value outside that
                // table's range throws during painting.
                Brush paintBrush = OrderWrapper.SEAL_BRUSH[index];
                SELTEZAColumnStyle.paintSquareText(g,bounds,12,paintBrush,displayText,backBrush,foreBrush);
            };
            // Residential or commercial marker; the display string is the raw street type.
            style = ordersGrid.addColumn("RES/COM", (int)(100));
            style.fixedWidth = true;
            style.DelegateToDisplayString = delegate(ObjectWrapper wrap) { 
                string displayText = "";
                OrderWrapper wrapper = (OrderWrapper)wrap.getObject();
                if (wrapper != null) {
                    displayText = wrapper.order.street_type;
                }
                return displayText; 
            };
            style.DelegatePaint = delegate(ObjectWrapper wrap, Graphics g, Rectangle bounds, Brush backBrush, Brush foreBrush){
                OrderWrapper wrapper = (OrderWrapper)wrap.getObject();
                int index = 0;
                // Only the exact text "Commercial" gets brush 1; any other value, including a
                // different casing, gets brush 2.
                if (wrapper.order.street_type == "Commercial") index = 1; else index = 2;
                string displayText = wrapper.order.street_type;
                Brush paintBrush = OrderWrapper.RES_COM_BRUSH[index];
                // The width argument is the text length plus two.
                SELTEZAColumnStyle.paintStatusTextInSquare(g, bounds, displayText.Length+2, 2, paintBrush, displayText, backBrush, foreBrush, true);
            };
            // Order number column; sorting and default order on load use this column.
            style = ordersGrid.addColumn("Order #", (int)(120));
            style.fixedWidth = true;
            style.DelegateToSortingString = delegate(ObjectWrapper wrap){ 
                OrderWrapper wrapper = (OrderWrapper)wrap.getObject();
                int id = wrapper.order.id;
                // Zero-pads the id to four digits, for example 42 becomes "0042". Ids of five or
                // more digits are not padded, so string order matches numeric order only up to
                // 9999.
                string sorting = string.Format("{0:0000}", (id));
                return sorting; 
            };
            style.DelegateToDisplayString = delegate(ObjectWrapper wrap) { 
                string displayText = "";
                OrderWrapper wrapper = (OrderWrapper)wrap.getObject();
                if (wrapper != null) {
                    // Shows the global region prefix followed by the id. With is_vo 1 and
                    // vo_jobcard 40, order 42 shows the region, then "42 VO: 40".
                    displayText = RaldeVikCache.getCache().RaldeVikWrapper.glob.region + wrapper.order.id;
                    if (wrapper.order.is_vo == 1 && wrapper.order.vo_jobcard > 0) {
                        displayText = displayText + " VO: "+wrapper.order.vo_jobcard;
                    }
                }
                return displayText; 
            };
            
            // Name shown as title, surname and first names, for example "Mr, Smith John".
            style = ordersGrid.addColumn("Name", (int)(150));
            style.fixedWidth = true;
            style.DelegateToDisplayString = delegate(ObjectWrapper wrap) { 
                string displayText = "";
                OrderWrapper wrapper = (OrderWrapper)wrap.getObject();
                if (wrapper != null) {
                    displayText = wrapper.order.title + ", " + wrapper.order.surname + " " + wrapper.order.first_names;
                }
                return displayText; 
            };
            // Contract price column; the sort key is fixed-width text so that string sorting
            // follows amount.
            style = ordersGrid.addColumn("Contract Price R", (int)(80));
            style.fixedWidth = true;
            style.DelegateToSortingString = delegate(ObjectWrapper wrap){ 
                OrderWrapper wrapper = (OrderWrapper)wrap.getObject();
                double price = wrapper.order.contract_price;
                // Pads to fifteen integer digits and two decimals, for example 1234.5 becomes
                // "000000000001234.50".
                string sorting = string.Format("{0:000000000000000.00}", (price));
                return sorting; 
            };
            style.DelegateToDisplayString = delegate(ObjectWrapper wrap) { 
                string displayText = "";
                OrderWrapper wrapper = (OrderWrapper)wrap.getObject();
                if (wrapper != null) {
                    // The amount passes through the wrapper's Rand formatter as a string, with "R"
                    // in front.
                    displayText = "R" + RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(wrapper.order.contract_price.ToString());
                }
                return displayText; 
            };

            // Variation order column. It is coloured when the order has a VO quantity or when a VO
            // jobcard is registered for this order.
            style = ordersGrid.addColumn("VO PRICE", (int)(120));
            style.fixedWidth = true;
            style.DelegateToSortingString = delegate(ObjectWrapper wrap) { 
                OrderWrapper wrapper = (OrderWrapper)wrap.getObject();
                int vo = 0;
                if (wrapper.order.vo_quantity > 0) vo = 1;
                // The sort key is "0001" when vo_quantity is positive and "0000" otherwise.
                return string.Format("{0:0000}",vo); };
            style.DelegatePaint = delegate(ObjectWrapper wrap, Graphics g, Rectangle bounds, Brush backBrush, Brush foreBrush) {
                OrderWrapper wrapper = (OrderWrapper)wrap.getObject();
                int index = 0;
                string quantity = "";
                // With a VO quantity, the price shows only if vo_price is positive; otherwise the
                // square is coloured but empty.
                if (wrapper.order.vo_quantity > 0) {
                    index = 1;
                    if (wrapper.order.vo_price > 0) quantity = "R" + RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(wrapper.order.vo_price.ToString()); else quantity = "";
                }else {
                    // Otherwise the VO jobcards table, keyed by this order's id, is checked. A
                    // match shows "VO id - R" followed by the unformatted contract price.
                    RaldeVik.Qservice.Jobcard jobcard = (RaldeVik.Qservice.Jobcard)RaldeVikCache.getCache().RaldeVikWrapper.VoJobcards[wrapper.order.id];
                    if (jobcard != null) {
                        index = 1;
                        RaldeVik.Qservice.Jobcard vojobcard = (RaldeVik.Qservice.Jobcard)jobcard;
                        quantity = "VO " + vojobcard.id + " - R" + vojobcard.contract_price;
                    }
                }
                // Index 0 or 1 selects the brush from the VO brush table.
                Brush paintBrush = LeadsWrapper.VO_BRUSH[index];
                SELTEZAColumnStyle.paintSquareText(g, bounds, 12, paintBrush, quantity, backBrush, foreBrush);
            };

            // Amount still owed; the sort key pads it in the same way as the contract price.
            style = ordersGrid.addColumn("Outstanding R", (int)(80));
            style.fixedWidth = true;
            style.DelegateToSortingString = delegate(ObjectWrapper wrap){ 
                OrderWrapper wrapper = (OrderWrapper)wrap.getObject();
                double price = wrapper.order.payment_due;
                string sorting = string.Format("{0:000000000000000.00}", (price));
                return sorting; 
            };
            style.DelegateToDisplayString = delegate(ObjectWrapper wrap) { 
                string displayText = "";
                OrderWrapper wrapper = (OrderWrapper)wrap.getObject();
                if (wrapper != null) {
                    displayText = "R" + RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(wrapper.order.payment_due.ToString());
                    // A positive credit adds a second line starting with "CR R", so the cell can
                    // hold two lines.
                    if (wrapper.order.credit_amount > 0)
                    {
                        displayText = displayText + Environment.NewLine + "CR R" + RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(wrapper.order.credit_amount.ToString());
                    }
                }
                return displayText; 
            };

            style = ordersGrid.addColumn("Area", (int)(250));
            style.fixedWidth = true;
            style.DelegateToDisplayString = delegate(ObjectWrapper wrap) { 
                string displayText = "";
                OrderWrapper wrapper = (OrderWrapper)wrap.getObject();
                if (wrapper != null) {
                    displayText = wrapper.order.suburb + " | " + wrapper.order.town;
                }
                return displayText; 
            };
            // Free-text comments taken straight from the order.
            style = ordersGrid.addColumn("Comments", (int)(150));
            style.fixedWidth = true;
            style.DelegateToDisplayString = delegate(ObjectWrapper wrap) { 
                string displayText = "";
                OrderWrapper wrapper = (OrderWrapper)wrap.getObject();
                if (wrapper != null) {
                    displayText = wrapper.order.actual_comments;
                }
                return displayText; 
            };
            // Creation date, shown only when completion_date is not null.
            style = ordersGrid.addColumn("CREATED DATE", (int)(80));
            style.fixedWidth = true;
            style.DelegateToDisplayString = delegate(ObjectWrapper wrap) { 
                string displayText = "";
                OrderWrapper wrapper = (OrderWrapper)wrap.getObject();
                if (wrapper != null) {
                    if (wrapper.order.completion_date != null) {
                        // created is an integer whose digits are read as year (first four), month
                        // (next two) and day (last two) and joined with dashes. It needs at least
                        // eight digits for the Substring calls.
                        if (wrapper.order.created > 0) {
                            string created = wrapper.order.created.ToString();
                            string year = created.Substring(0, 4);
                            string month = created.Substring(4, 2);
                            string day = created.Substring(6, 2);
                            displayText = year + "-" + month + "-" + day;
                        } else
                            displayText = wrapper.order.guarantee_from_date;
                    }
                }
                return displayText; 
            };
            // Start date, also shown only when completion_date is not null.
            style = ordersGrid.addColumn("START DATE", (int)(80), true);
            style.fixedWidth = true;
            style.DelegateToDisplayString = delegate(ObjectWrapper wrap) { 
                string displayText = "";
                OrderWrapper wrapper = (OrderWrapper)wrap.getObject();
                if (wrapper != null) {
                    if(wrapper.order.completion_date != null){
                        displayText += wrapper.order.starting_date;
                    }
                }
                return displayText; 
            };
            // Completion date as stored, blank when it is null.
            style = ordersGrid.addColumn("COMPLETED DATE", (int)(80));
            style.fixedWidth = true;
            style.DelegateToDisplayString = delegate(ObjectWrapper wrap) { 
                string displayText = "";
                OrderWrapper wrapper = (OrderWrapper)wrap.getObject();
                if (wrapper != null) {
                    if(wrapper.order.completion_date != null){
                        displayText += wrapper.order.completion_date;
                    }
                }
                return displayText; 
            };

            // Builders are stored as ';'-separated employee ids. Each part that parses to a
            // positive id and is found in the employee table adds one name line.
            style = ordersGrid.addColumn("Builder", (int)(60));
            style.fixedWidth = true;
            style.DelegateToDisplayString = delegate(ObjectWrapper wrap) { 
                string displayText = "";
                OrderWrapper wrapper = (OrderWrapper)wrap.getObject();
                if (wrapper != null) {
                    string b = wrapper.order.builders;
                    // Example: "12;;7" gives parts "12", "" and "7". The empty part parses to 0
                    // and is skipped, leaving the names for 12 and 7 on separate lines.
                    string[] bl = b.Split(';');
                    foreach (string str in bl) {
                        int ID = 0;
                        int.TryParse(str, out ID);
                        if (ID > 0) {
                            EmployeeWrapper builder = (EmployeeWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Employees[ID];
                            if (builder != null) {
                                displayText = displayText + builder.employee.employee_name + Environment.NewLine;
                            }
                        }
                    }
                }
                return displayText; 
            };



            // Sales rep name stored as text on the order.
            style = ordersGrid.addColumn("Sales Rep", (int)(60));
            style.fixedWidth = true;
            style.DelegateToDisplayString = delegate(ObjectWrapper wrap) { 
                string displayText = "";
                OrderWrapper wrapper = (OrderWrapper)wrap.getObject();
                if (wrapper != null) {
                    displayText = wrapper.order.allocated_to;
                }
                return displayText; 
            };
            // Looks up the employee by allocated_to_employee_id and shows that name with a
            // trailing newline; it is blank when the id is not in the table.
            style = ordersGrid.addColumn("Override", (int)(60));
            style.fixedWidth = true;
            style.DelegateToDisplayString = delegate(ObjectWrapper wrap) { 
                string displayText = "";
                OrderWrapper wrapper = (OrderWrapper)wrap.getObject();
                if (wrapper != null) {
                    EmployeeWrapper b = (EmployeeWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Employees[wrapper.order.allocated_to_employee_id];
                    if (b != null) {
                        displayText =  displayText + b.employee.employee_name + Environment.NewLine;
                    }
                }
                return displayText; 
            };
            // Sales rep payment square.
            style = ordersGrid.addColumn("SP", (int)(30), true);
            style.fixedWidth = true;
            style.DelegateToSortingString = delegate(ObjectWrapper wrap) {
                OrderWrapper wrapper = (OrderWrapper)wrap.getObject();
                // Sort letters: "a" invoiced, "b" not invoiced, "c" not invoiced but with a
                // positive advance. Any other flag value starts at "b" and can also become "c".
                string sales = "b";
                if (wrapper.order.sales_rep_invoiced == 1) sales = "a";
                if (wrapper.order.sales_rep_invoiced == 0) sales = "b";
                if (sales == "b") {
                    if (wrapper.order.advanced > 0) sales = "c";
                }
                string sorting = sales;
                return sorting;
            };
            style.DelegatePaint = delegate(ObjectWrapper wrap, Graphics g, Rectangle bounds, Brush backBrush, Brush foreBrush) {
                OrderWrapper wrapper = (OrderWrapper)wrap.getObject();
                int index = 0;
                // Brush indexes follow the sort letters: 1 invoiced, 2 not invoiced, 3 not
                // invoiced with an advance, and 0 for any other flag value.
                if (wrapper.order.sales_rep_invoiced == 1) index = 1;
                if (wrapper.order.sales_rep_invoiced == 0) index = 2;
                if (index == 2) {
                    if (wrapper.order.advanced > 0) index = 3;
                }
                string displayText = "";
                Brush paintBrush = LeadsWrapper.STAUTS_BRUSH[index];
                SELTEZAColumnStyle.paintSquareText(g, bounds, 12, paintBrush, displayText, backBrush, foreBrush);
            };
            // Override paid square; "no" sorts before "yes", so unpaid rows come first in
            // ascending order.
            style = ordersGrid.addColumn("OP", (int)(30));
            style.fixedWidth = true;
            style.DelegateToSortingString = delegate(ObjectWrapper wrap) {
                OrderWrapper wrapper = (OrderWrapper)wrap.getObject();
                string over = "no";
                if (wrapper.order.override_paid == 1) over = "yes";
                if (wrapper.order.override_paid == 0) over = "no";
                string sorting = over;
                return sorting;
            };
            // Index 1 paid, 2 unpaid, 0 for any flag value other than 0 or 1. The BP, PP, CP and
            // FP columns below use the same mapping.
            style.DelegatePaint = delegate(ObjectWrapper wrap, Graphics g, Rectangle bounds, Brush backBrush, Brush foreBrush) {
                OrderWrapper wrapper = (OrderWrapper)wrap.getObject();
                int index = 0;
                if (wrapper.order.override_paid == 1) index = 1;
                if (wrapper.order.override_paid == 0) index = 2;
                string displayText = "";
                Brush paintBrush = LeadsWrapper.STAUTS_BRUSH[index];
                SELTEZAColumnStyle.paintSquareText(g, bounds, 12, paintBrush, displayText, backBrush, foreBrush);
            };
            // Builder paid square, with the same yes/no key and brush mapping as OP.
            style = ordersGrid.addColumn("BP", (int)(30));
            style.fixedWidth = true;
            style.DelegateToSortingString = delegate(ObjectWrapper wrap) {
                OrderWrapper wrapper = (OrderWrapper)wrap.getObject();
                string build = "no";
                if (wrapper.order.builder_invoiced == 1) build = "yes";
                if (wrapper.order.builder_invoiced == 0) build = "no";
                string sorting = build;
                return sorting;
            };
            style.DelegatePaint = delegate(ObjectWrapper wrap, Graphics g, Rectangle bounds, Brush backBrush, Brush foreBrush) {
                OrderWrapper wrapper = (OrderWrapper)wrap.getObject();
                int index = 0;
                if (wrapper.order.builder_invoiced == 1) index = 1;
                if (wrapper.order.builder_invoiced == 0) index = 2;
                string displayText = "";
                Brush paintBrush = LeadsWrapper.STAUTS_BRUSH[index];
                SELTEZAColumnStyle.paintSquareText(g, bounds, 12, paintBrush, displayText, backBrush, foreBrush);
            };
            // Petrol paid square, with the same mapping.
            style = ordersGrid.addColumn("PP", (int)(30));
            style.fixedWidth = true;
            style.DelegateToSortingString = delegate(ObjectWrapper wrap) {
                OrderWrapper wrapper = (OrderWrapper)wrap.getObject();
                string pet = "no";
                if (wrapper.order.petrol_paid == 1) pet = "yes";
                if (wrapper.order.petrol_paid == 0) pet = "no";
                string sorting = pet;
                return sorting;
            };
            style.DelegatePaint = delegate(ObjectWrapper wrap, Graphics g, Rectangle bounds, Brush backBrush, Brush foreBrush) {
                OrderWrapper wrapper = (OrderWrapper)wrap.getObject();
                int index = 0;
                if (wrapper.order.petrol_paid == 1) index = 1;
                if (wrapper.order.petrol_paid == 0) index = 2;
                string displayText = "";
                Brush paintBrush = LeadsWrapper.STAUTS_BRUSH[index];
                SELTEZAColumnStyle.paintSquareText(g, bounds, 12, paintBrush, displayText, backBrush, foreBrush);
            };

            // Construction paid square, with the same mapping.
            style = ordersGrid.addColumn("CP", (int)(30));
            style.fixedWidth = true;
            style.DelegateToSortingString = delegate(ObjectWrapper wrap) {
                OrderWrapper wrapper = (OrderWrapper)wrap.getObject();
                string constPaid = "no";
                if (wrapper.order.construction_paid == 1) constPaid = "yes";
                if (wrapper.order.construction_paid == 0) constPaid = "no";
                string sorting = constPaid;
                return sorting;
            };
            style.DelegatePaint = delegate(ObjectWrapper wrap, Graphics g, Rectangle bounds, Brush backBrush, Brush foreBrush) {
                OrderWrapper wrapper = (OrderWrapper)wrap.getObject();
                int index = 0;
                if (wrapper.order.construction_paid == 1) index = 1;
                if (wrapper.order.construction_paid == 0) index = 2;
                string displayText = "";
                Brush paintBrush = LeadsWrapper.STAUTS_BRUSH[index];
                SELTEZAColumnStyle.paintSquareText(g, bounds, 12, paintBrush, displayText, backBrush, foreBrush);
            };

            // Funds paid square, with the same mapping.
            style = ordersGrid.addColumn("FP", (int)(30));
            style.fixedWidth = true;
            style.DelegateToSortingString = delegate(ObjectWrapper wrap) {
                OrderWrapper wrapper = (OrderWrapper)wrap.getObject();
                string fundsPaid = "no";
                if (wrapper.order.funds_paid == 1) fundsPaid = "yes";
                if (wrapper.order.funds_paid == 0) fundsPaid = "no";
                string sorting = fundsPaid;
                return sorting;
            };
            style.DelegatePaint = delegate(ObjectWrapper wrap, Graphics g, Rectangle bounds, Brush backBrush, Brush foreBrush) {
                OrderWrapper wrapper = (OrderWrapper)wrap.getObject();
                int index = 0;
                if (wrapper.order.funds_paid == 1) index = 1;
                if (wrapper.order.funds_paid == 0) index = 2;
                string displayText = "";
                Brush paintBrush = LeadsWrapper.STAUTS_BRUSH[index];
                SELTEZAColumnStyle.paintSquareText(g, bounds, 12, paintBrush, displayText, backBrush, foreBrush);
            };

            // Grass marker: the key is "0001" when has_grass is positive and "0000" otherwise.
            style = ordersGrid.addColumn("QGRASS", (int)(70));
            style.fixedWidth = true;
            style.DelegateToSortingString = delegate(ObjectWrapper wrap) {
                OrderWrapper wrapper = (OrderWrapper)wrap.getObject();
                int grass = 0;
                if (wrapper.order.has_grass > 0) grass = 1;
                string sorting = string.Format("{0:0000}", (grass));
                return sorting;
            };
            style.DelegatePaint = delegate(ObjectWrapper wrap, Graphics g, Rectangle bounds, Brush backBrush, Brush foreBrush) {
                OrderWrapper wrapper = (OrderWrapper)wrap.getObject();
                int index = 0;
                string displayText = "";
                if (wrapper.order.has_grass > 0) {
                    index = 1;
                    displayText = "GRASS";
                }
                // Rows without grass pass a null brush together with empty text.
                Brush paintBrush = index == 1 ? Brushes.ForestGreen : null;
                SELTEZAColumnStyle.paintSquareText(g, bounds, 12, paintBrush, displayText, backBrush, foreBrush);
            };
            // A zero-width column with empty text closes the column list.
            style = ordersGrid.addColumn("", (int)(0));
            style.fixedWidth = true;
            style.DelegateToDisplayString = delegate(ObjectWrapper wrap) { 
                string displayText = "";
                return displayText; 
            };
        }

        /// <summary>
        /// Reloads the cache, then opens the selected order in a modal window in mode 0. After the
        /// window closes, or when no row is selected, the lists are rebuilt.
        /// </summary>
        private void ordersGrid_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e) {
            RaldeVikCache.getCache().RaldeVikWrapper.refresh();
            OrderWrapper wrapper = (OrderWrapper)this.ordersGrid.getSelectedObject();
            if (wrapper != null) {
                // Hides the grid's hover popup so that it does not stay over the modal window.
                ordersGrid.pop.Hide();
                OrderWindow test = new OrderWindow(wrapper.order, wrapper, 0, null, false, 0);
                // Passes this control to the window, so the window can reach back to it.
                test.setOrderForm(this);
                test.ShowDialog();
                // ShowDialog blocks, so the rebuild runs only after the user closes the window.
                this.refreshGrid();
            } else refreshGrid();
        }
        /// <summary>
        /// Flips the popup setting, colours the button green for on or tomato for off, and applies
        /// the setting to the grid.
        /// </summary>
        private void tsbTogglePopup_Click(object sender, System.EventArgs e) {
            if (ShowPopup)
                ShowPopup = false;
            else
                ShowPopup = true;

            if (ShowPopup)
                tsbTogglePopup.BackColor = Color.LightGreen;
            else
                tsbTogglePopup.BackColor = Color.Tomato;

            ordersGrid.setShowInfo(ShowPopup);
        }

        /// <summary>
        /// Full reset: reloads the cache, clears alreadyrun before dispatchOrders, leaves search
        /// mode, restores the placeholder text and rebuilds the lists.
        /// </summary>
        private void tsbRefresh_Click(object sender, System.EventArgs e) {
            RaldeVikCache.getCache().RaldeVikWrapper.refresh();
            RaldeVikCache.getCache().RaldeVikWrapper.alreadyrun = 0;
            RaldeVikCache.getCache().RaldeVikWrapper.dispatchOrders();
            searchId = false;
            txSearch.Text = "Order # Surname";
            this.refreshGrid();
        }
        /// <summary>
        /// Runs a column/text search on the cache's order set, then rebuilds the lists from the
        /// result. searchId is left as it is.
        /// </summary>
        public void searchAdvanced(string column, string text) {
            RaldeVikCache.getCache().RaldeVikWrapper.searchOrderAdvacned(column, text);
            this.refreshGrid();
        }
        /// <summary>
        /// Text that parses to a positive number searches by order id. Any other non-empty text,
        /// for example "Smith", "0" or "-5", searches by text. Empty text does nothing.
        /// </summary>
        private void btnSearch_Click(object sender, System.EventArgs e) {
            int id = 0;
            int.TryParse(txSearch.Text, out id);
            if (id > 0) {
                // Search mode is turned on so that refreshGrid also keeps repair-linked and
                // completed orders from the result.
                searchId = true;
                RaldeVikCache.getCache().RaldeVikWrapper.SearchOrder(id, "");
                this.refreshGrid();
            } else {
                if (txSearch.Text != "") {
                    searchId = true;
                    RaldeVikCache.getCache().RaldeVikWrapper.SearchOrder(0, txSearch.Text);
                    this.refreshGrid();
                }
            }
        }

        /// <summary>
        /// Clears the box when it is clicked, which removes the placeholder before typing.
        /// </summary>
        private void txSearch_Click(object sender, System.EventArgs e) {
            txSearch.Text = "";
        }

        /// <summary>
        /// Enter in the search box runs the same id-or-text search as the Search button.
        /// </summary>
        private void txSearch_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                int id = 0;
                int.TryParse(txSearch.Text, out id);
                if (id > 0) {
                    searchId = true;
                    RaldeVikCache.getCache().RaldeVikWrapper.SearchOrder(id, "");
                    this.refreshGrid();
                } else {
                    if (txSearch.Text != "") {
                        searchId = true;
                        RaldeVikCache.getCache().RaldeVikWrapper.SearchOrder(0, txSearch.Text);
                        this.refreshGrid();
                    }
                }
            }
        }

        /// <summary>
        /// Hides the hover popup when the pointer leaves the orders grid.
        /// </summary>
        private void ordersGrid_MouseLeave(object sender, EventArgs e)
        {
            this.ordersGrid.pop.Hide();
        }
        /// <summary>
        /// Loads jobcards matching a caller-supplied WHERE clause straight from the database and
        /// shows them, without going through the cache's order set. The rows go to the grid
        /// directly and not into the current or QC lists, so clicking Current or QC replaces them.
        /// </summary>
        public void searchCompletedOrders(string query) {
            this.searchJobs.Clear();
            this.searchRepairJobs.Clear();
            this.searchedOrders.Clear();
            // query is passed through as given, so it must be a complete clause that retrieveAll
            // accepts.
            ArrayList orders = RaldeVikCache.getCache().connect.retrieveAll(new RaldeVik.Qservice.Jobcard(), query);
            // Starts with a clause for order 0 and adds one OR term for each found jobcard.
            string jobquery = "WHERE `order` = 0 ";
            foreach(RaldeVik.Qservice.Jobcard order in orders){
                // Example for jobcards 5 and 7: "WHERE `order` = 0  or `order` = 5 AND deleted =
                // 'no' or `order` = 7 AND deleted = 'no'". Because SQL binds AND tighter than OR,
                // the deleted test applies to each id term but not to the leading order 0 term.
                jobquery = jobquery + " or `order` = " + order.id + " AND deleted = 'no'";
            }
            ArrayList jobs = RaldeVikCache.getCache().connect.retrieveAll(new RaldeVik.Qservice.Jobs(),jobquery);
            foreach(RaldeVik.Qservice.Jobs job in jobs)
            {
                JobsWrapper jobWrapper = new JobsWrapper(job);
                // Hashtable.Add throws on a duplicate key, so each job id must come back once.
                this.searchJobs.Add(job.id, jobWrapper);
            }

            // The same clause selects repair jobs, so the repair table must also have `order` and
            // deleted columns.
            ArrayList repairJobs = RaldeVikCache.getCache().connect.retrieveAll(new RaldeVik.Qservice.Repair_Jobs(), jobquery);
            foreach (RaldeVik.Qservice.Repair_Jobs repairJob in repairJobs)
            {
                RepairJobsWrapper jobWrapper = new RepairJobsWrapper(repairJob);
                this.searchRepairJobs.Add(repairJob.id, jobWrapper);
            }

            foreach (RaldeVik.Qservice.Jobcard order in orders) {
                // Each wrapper receives the whole job table, not just its own jobs.
                OrderWrapper wrapper = new OrderWrapper(order,searchJobs);
                this.searchedOrders.Add(order.id, wrapper);
            }
            ArrayList list = new ArrayList(searchedOrders.Values);
            this.ordersGrid.setObjects(list);
        }
        /// <summary>
        /// Opens the completed-orders dialog modally, passing this control to it.
        /// </summary>
        private void tsbSearchCompleted_Click(object sender, System.EventArgs e) {
            selectCompletedorders test = new selectCompletedorders(this);
            test.ShowDialog();
        }

        /// <summary>
        /// Petrol payment dialog, then the same reload and reset as the menu version, with the box
        /// text set to "Order #".
        /// </summary>
        private void tsbPayPetrol_Click(object sender, System.EventArgs e){
            PayPetrol petrol = new PayPetrol();
            petrol.ShowDialog();
            RaldeVikCache.getCache().RaldeVikWrapper.refresh();
            searchId = false;
            txSearch.Text = "Order #";
            this.refreshGrid();
        }

        /// <summary>
        /// Sales rep invoice dialog followed by a cache reload, a search reset and a rebuild of the
        /// lists.
        /// </summary>
        private void tsbInvoiceSalesRep_Click(object sender, System.EventArgs e){
            InvoiceSalesRep sales = new InvoiceSalesRep();
            sales.ShowDialog();
            RaldeVikCache.getCache().RaldeVikWrapper.refresh();
            searchId = false;
            txSearch.Text = "Order #";
            this.refreshGrid();
        }

        /// <summary>
        /// Opens the gross profit dialog; no data is reloaded afterwards.
        /// </summary>
        private void grossProfitToolStripMenuItem_Click(object sender, EventArgs e) {
            GrossProfit profit = new GrossProfit();
            profit.ShowDialog();
        }

        /// <summary>
        /// After the modal dialog closes, reloads the cache and leaves search mode so that paid
        /// flags set in the dialog move orders between the current and QC lists.
        /// </summary>
        private void paySalesRepToolStripMenuItem_Click(object sender, EventArgs e) {
            InvoiceSalesRep sales = new InvoiceSalesRep();
            sales.ShowDialog();
            RaldeVikCache.getCache().RaldeVikWrapper.refresh();
            searchId = false;
            txSearch.Text = "Order #";
            this.refreshGrid();
        }

        /// <summary>
        /// Same pattern for petrol payments: modal dialog, then reload, reset and rebuild.
        /// </summary>
        private void payPetrolToolStripMenuItem_Click(object sender, EventArgs e) {
            PayPetrol petrol = new PayPetrol();
            petrol.ShowDialog();
            RaldeVikCache.getCache().RaldeVikWrapper.refresh();
            searchId = false;
            txSearch.Text = "Order #";
            this.refreshGrid();
        }

        /// <summary>
        /// Same pattern for override payments.
        /// </summary>
        private void payOverrideToolStripMenuItem_Click(object sender, EventArgs e) {
            PayOverride Override = new PayOverride();
            Override.ShowDialog();
            RaldeVikCache.getCache().RaldeVikWrapper.refresh();
            searchId = false;
            txSearch.Text = "Order #";
            this.refreshGrid();
        }

        /// <summary>
        /// Same pattern for builder payments.
        /// </summary>
        private void payBuilderToolStripMenuItem_Click(object sender, EventArgs e) {
            PayBuilder builder = new PayBuilder();
            builder.ShowDialog();
            RaldeVikCache.getCache().RaldeVikWrapper.refresh();
            searchId = false;
            txSearch.Text = "Order #";
            this.refreshGrid();
        }
        /// <summary>
        /// Builds the outstanding petrol report directly, without opening a dialog or reloading.
        /// </summary>
        private void outstandingPetrolToolStripMenuItem_Click(object sender, EventArgs e) {
            OutstandingPetrol petrol = new OutstandingPetrol();
            petrol.createReport();
        }

        /// <summary>
        /// Exports the orders grid's rows to Excel.
        /// </summary>
        private void tsbExcel_Click(object sender, EventArgs e) {
            this.ordersGrid.saveExcel();
        }

        /// <summary>
        /// Loads every order into the cache and turns on search mode, so refreshGrid keeps
        /// repair-linked and completed orders as well.
        /// </summary>
        private void sHOWALLToolStripMenuItem_Click(object sender, EventArgs e) {
            searchId = true;
            RaldeVikCache.getCache().RaldeVikWrapper.dispatchOrdersAll();
            txSearch.Text = "Order # Surname";
            refreshGrid();
        }

        /// <summary>
        /// Opens the date filter dialog, which is given this control.
        /// </summary>
        private void sORTBYDATEToolStripMenuItem_Click(object sender, EventArgs e) {
            SortOrdersByDate sort = new SortOrdersByDate(this);
            sort.ShowDialog();
        }
        /// <summary>
        /// completed is passed through to the cache's date search. searchId is set first so that
        /// the rebuild keeps everything the search returns.
        /// </summary>
        public void searchByDate(string from, string to, int completed) {
            searchId = true;
            RaldeVikCache.getCache().RaldeVikWrapper.SearchOrderDates(from, to, completed);
            this.refreshGrid();
        }
        private void ordersGrid_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e) {
            // The menu appears only for a right-click on a selected row that still owes money, and
            // only when the logged-in employee has payment rights.
            if (e.Button == MouseButtons.Right) {            
                OrderWrapper wrapper = (OrderWrapper)ordersGrid.getSelectedObject();
                if (wrapper != null) {
                    if (RaldeVikCache.getCache().employee.can_make_payments == 1 && wrapper.order.payment_due > 0) {
                        Point p;
                        p = new Point();
                        p.X = e.X;
                        // The point uses the click's grid coordinates but is shown relative to
                        // this control, moved 40 pixels down.
                        p.Y = e.Y +40;
                        menu.Show(this, p);
                    }
                }
            }
        }
        private void item_Click(object sender, EventArgs e){
        
        }

        /// <summary>
        /// Defines the repairs grid columns. Each delegate casts the row's object to
        /// RepairJobcardWrapper and reads its repairorder.
        /// </summary>
        public void initializeRepairsGrid()
        {
            this.repairsGrid.initialize("REPAIRS");
            SELTEZAColumnStyle style = null;


            style = repairsGrid.addColumn("ST", (int)(25));
            style.fixedWidth = true;
            style.DelegateToSortingString = delegate(ObjectWrapper wrap)
            {
                RepairJobcardWrapper wrapper = (RepairJobcardWrapper)wrap.getObject();
                int index = 0;
                // Index 1 complete, 2 not complete. A deleted value of exactly "YES" overrides
                // both with 4, so cancelled repairs sort last and use brush 4.
                if (wrapper.repairorder.complete == 1) index = 1;
                if (wrapper.repairorder.complete == 0) index = 2;
                if(wrapper.repairorder.deleted == "YES") index = 4;
                string sorting = string.Format("{0:0000}", index);
                return sorting;
            };
            style.DelegatePaint = delegate(ObjectWrapper wrap, Graphics g, Rectangle bounds, Brush backBrush, Brush foreBrush){
                RepairJobcardWrapper wrapper = (RepairJobcardWrapper)wrap.getObject();
                int index = 0;
                if (wrapper.repairorder.complete == 1) index = 1;
                if (wrapper.repairorder.complete == 0) index = 2;
                if (wrapper.repairorder.deleted == "YES") index = 4;
                string displayText = "";
                Brush paintBrush = LeadsWrapper.STAUTS_BRUSH[index];
                SELTEZAColumnStyle.paintSquareText(g, bounds, 12, paintBrush, displayText, backBrush, foreBrush);
            };
            style = repairsGrid.addColumn("RES/COM", (int)(100));
            style.fixedWidth = true;
            style.DelegateToDisplayString = delegate(ObjectWrapper wrap)
            {
                string displayText = "";
                RepairJobcardWrapper wrapper = (RepairJobcardWrapper)wrap.getObject();
                if (wrapper != null)
                {
                    displayText = wrapper.repairorder.street_type;
                }
                return displayText;
            };
            // Same residential or commercial colouring as the orders grid, with 10 as the second
            // size argument instead of 2.
            style.DelegatePaint = delegate(ObjectWrapper wrap, Graphics g, Rectangle bounds, Brush backBrush, Brush foreBrush)
            {
                RepairJobcardWrapper wrapper = (RepairJobcardWrapper)wrap.getObject();
                int index = 0;
                if (wrapper.repairorder.street_type == "Commercial") index = 1; else index = 2;
                string displayText = wrapper.repairorder.street_type;
                Console.WriteLine(displayText);
                Brush paintBrush = OrderWrapper.RES_COM_BRUSH[index];
                SELTEZAColumnStyle.paintStatusTextInSquare(g, bounds,displayText.Length+2, 10, paintBrush, displayText, backBrush, foreBrush,true);
            };
            style = repairsGrid.addColumn("Order #", (int)(70));
            style.fixedWidth = true;
            style.DelegateToSortingString = delegate(ObjectWrapper wrap)
            {
                RepairJobcardWrapper wrapper = (RepairJobcardWrapper)wrap.getObject();
                int id = wrapper.repairorder.id;
                string sorting = string.Format("{0:0000}", (id));
                return sorting;
            };
            style.DelegateToDisplayString = delegate(ObjectWrapper wrap)
            {
                string displayText = "";
                RepairJobcardWrapper wrapper = (RepairJobcardWrapper)wrap.getObject();
                if (wrapper != null)
                {
                    // Repair numbers show as region + "REP" + id; the sort key pads the id to four
                    // digits.
                    displayText = RaldeVikCache.getCache().RaldeVikWrapper.glob.region + "REP" + wrapper.repairorder.id;
                }
                return displayText;
            };

            style = repairsGrid.addColumn("Name", (int)(150));
            style.fixedWidth = true;
            style.DelegateToDisplayString = delegate(ObjectWrapper wrap)
            {
                string displayText = "";
                RepairJobcardWrapper wrapper = (RepairJobcardWrapper)wrap.getObject();
                if (wrapper != null)
                {
                    // Name in the same title, surname and first names layout as the orders grid.
                    displayText = wrapper.repairorder.title + ", " + wrapper.repairorder.surname + " " + wrapper.repairorder.first_names;
                }
                return displayText;
            };
            style = repairsGrid.addColumn("Area", (int)(250));
            style.fixedWidth = true;
            style.DelegateToDisplayString = delegate(ObjectWrapper wrap)
            {
                string displayText = "";
                RepairJobcardWrapper wrapper = (RepairJobcardWrapper)wrap.getObject();
                if (wrapper != null)
                {
                    displayText = wrapper.repairorder.suburb + " | " + wrapper.repairorder.town;
                }
                return displayText;
            };
            style = repairsGrid.addColumn("Comments", (int)(150));
            style.fixedWidth = true;
            style.DelegateToDisplayString = delegate(ObjectWrapper wrap)
            {
                string displayText = "";
                RepairJobcardWrapper wrapper = (RepairJobcardWrapper)wrap.getObject();
                if (wrapper != null)
                {
                    displayText = wrapper.repairorder.repair_comments;
                }
                return displayText;
            };
            #region Builders
            // Same ';'-separated builder id parsing as the orders grid's Builder column.
            style = repairsGrid.addColumn("Builder", (int)(150));
            style.fixedWidth = true;
            style.DelegateToDisplayString = delegate(ObjectWrapper wrap)
            {
                string displayText = "";
                RepairJobcardWrapper wrapper = (RepairJobcardWrapper)wrap.getObject();
                if (wrapper != null)
                {
                    string b = wrapper.repairorder.builders;
                    string[] bl = b.Split(';');
                    foreach (string str in bl)
                    {
                        int ID = 0;
                        int.TryParse(str, out ID);
                        if (ID > 0)
                        {
                            EmployeeWrapper builder = (EmployeeWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Employees[ID];
                            if (builder != null)
                            {
                                displayText = displayText + builder.employee.employee_name + Environment.NewLine;
                            }
                        }
                    }
                }
                return displayText;
            };
            #endregion
            
            // Repair start date, shown only when completion_date is not null.
            style = repairsGrid.addColumn("START DATE", (int)(80));
            style.fixedWidth = true;
            style.DelegateToDisplayString = delegate(ObjectWrapper wrap)
            {
                string displayText = "";
                RepairJobcardWrapper wrapper = (RepairJobcardWrapper)wrap.getObject();
                if (wrapper != null)
                {
                    if (wrapper.repairorder.completion_date != null)
                    {
                        displayText += wrapper.repairorder.repair_start;
                    }
                }
                return displayText;
            };
            // Repair completion date, shown under the same completion_date condition.
            style = repairsGrid.addColumn("COMPLETED DATE", (int)(80));
            style.fixedWidth = true;
            style.DelegateToDisplayString = delegate(ObjectWrapper wrap)
            {
                string displayText = "";
                RepairJobcardWrapper wrapper = (RepairJobcardWrapper)wrap.getObject();
                if (wrapper != null)
                {
                    if (wrapper.repairorder.completion_date != null)
                    {
                        displayText += wrapper.repairorder.repair_complete;
                    }
                }
                return displayText;
            };

            // A zero-width column with empty text closes the repair column list.
            style = repairsGrid.addColumn("", (int)(0));
            style.fixedWidth = true;
            style.DelegateToDisplayString = delegate(ObjectWrapper wrap)
            {
                string displayText = "";
                return displayText;
            };
        }

        /// <summary>
        /// After the new repair dialog closes, reloads the grid from the cache's repair table
        /// without calling refresh first, unlike RefreshRepairsGrid.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            CreateNewRepair newrepair = new CreateNewRepair();
            newrepair.ShowDialog();
            ArrayList repairs = new ArrayList(RaldeVikCache.getCache().RaldeVikWrapper.repairJobcards.Values);
            this.repairsGrid.setObjects(repairs);
        }

        /// <summary>
        /// Reloads the cache and opens the selected repair in the order window in mode 1, together
        /// with its parent jobcard. After the window closes, both grids are rebuilt.
        /// </summary>
        private void repairsGrid_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            RaldeVikCache.getCache().RaldeVikWrapper.refresh();
            RepairJobcardWrapper wrapper = (RepairJobcardWrapper)this.repairsGrid.getSelectedObject();
            if (wrapper != null)
            {
                // Fetches the parent jobcard by id from the database; the code needs at least one
                // row to come back for order[0].
                ArrayList order = RaldeVikCache.getCache().connect.retrieveAll(new RaldeVik.Qservice.Jobcard(), "WHERE id = " + wrapper.repairorder.jobcard_id);
                ordersGrid.pop.Hide();
                OrderWindow test = new OrderWindow((RaldeVik.Qservice.Jobcard)order[0],wrapper, 1, wrapper.repairorder, false, 0);
                test.setOrderForm(this);
                if (wrapper != null)
                {
                    // Warns before opening when the repair is cancelled.
                    if (wrapper.repairorder.deleted == "YES")
                        MessageBox.Show("This repair was canceled, any edit to this repair will not be reflected on reports");
                }
                test.ShowDialog();
                this.RefreshRepairsGrid();
            }
            // Runs whether or not a repair was selected.
            this.refreshGrid();
        }

        /// <summary>
        /// Leaves search mode, dispatching orders to the cache first only if a search was active,
        /// then restores the placeholder and reloads the repairs grid.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            if(searchId)
                RaldeVikCache.getCache().RaldeVikWrapper.dispatchOrders();
            searchId = false;
            toolStripTextBox1.Text = "Order#/Surname";
            this.RefreshRepairsGrid();
        }

        /// <summary>
        /// Exports the repairs grid to Excel.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            this.repairsGrid.saveExcel();
        }

        /// <summary>
        /// Clears the repairs search box on click so that the placeholder is not searched.
        /// </summary>
        private void toolStripTextBox1_Click(object sender, EventArgs e)
        {
            toolStripTextBox1.Text = "";
        }

        /// <summary>
        /// Enter in the repairs box runs a repair search, by id for positive numbers and by text
        /// otherwise, and shows the reloaded repair table.
        /// </summary>
        private void toolStripTextBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) {
                int id = 0;
                int.TryParse(toolStripTextBox1.Text, out id);
                if (id > 0) {
                    searchId = true;
                    RaldeVikCache.getCache().RaldeVikWrapper.SearchRepairOrder(id, "");
                    this.RefreshRepairsGrid();
                } else {
                    if (toolStripTextBox1.Text != "") {
                        searchId = true;
                        RaldeVikCache.getCache().RaldeVikWrapper.SearchRepairOrder(0, toolStripTextBox1.Text);
                        this.RefreshRepairsGrid();
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the Enter key handler, this skips the search when the box still holds its
        /// placeholder.
        /// </summary>
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            if(toolStripTextBox1.Text!= "Order#/Surname"){
                int id = 0;
                int.TryParse(toolStripTextBox1.Text, out id);
                if (id > 0) {
                    searchId = true;
                    RaldeVikCache.getCache().RaldeVikWrapper.SearchRepairOrder(id, "");
                    this.RefreshRepairsGrid();
                } else {
                    if (toolStripTextBox1.Text != "") {
                        searchId = true;
                        RaldeVikCache.getCache().RaldeVikWrapper.SearchRepairOrder(0, toolStripTextBox1.Text);
                        this.RefreshRepairsGrid();
                    }
                }
            }
        }

        /// <summary>
        /// Opens the advanced search non-modally, so the grid stays usable while it is open.
        /// </summary>
        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            AdvancedSearch search = new AdvancedSearch(this);
            search.Show();
        }

        /// <summary>
        /// Shows the current list as it stands, without rebuilding it. The colours set here are
        /// what refreshGrid later reads as the active view.
        /// </summary>
        private void btnCurrent_Click(object sender, EventArgs e)
        {
            btnCurrent.BackColor = Color.Gray;
            btnQc.BackColor = Color.LightGray;
            ordersGrid.setObjects(currentJobcards); 
        }

        /// <summary>
        /// Shows the QC list and marks it active. For one employee, matched by the exact name
        /// literal, it also offers a bulk auto-complete.
        /// </summary>
        private void btnQc_Click(object sender, EventArgs e)
        {
            btnCurrent.BackColor = Color.LightGray;
            btnQc.BackColor = Color.Gray;
            ordersGrid.setObjects(qcJobcard);
            if (RaldeVikCache.getCache().employee.employee_name == "Sam Example") {
                DialogResult result = MessageBox.Show("Would you like to complete all QC Jobcards?\n\nThis will take a few minutes", "Complete QC Jobcards?", MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes) {
                    Cursor.Current = Cursors.WaitCursor;
                    // Each QC order is auto-completed through an unshown OrderWindow. refreshGrid
                    // assigns a new list to qcJobcard, so this loop keeps walking the original
                    // list and is not disturbed by the rebuild.
                    foreach (OrderWrapper wrapper in qcJobcard) {
                        ordersGrid.pop.Hide();
                        OrderWindow test = new OrderWindow(wrapper.order, wrapper, 0, null, false, 0);
                        test.setOrderForm(this);
                        test.autoComplete();
                        // Because btnCurrent is LightGray here, each rebuild keeps the grid on the
                        // QC view.
                        refreshGrid();
                    }
                    Cursor.Current = Cursors.Default;
                    // Orders the auto-complete could not finish stay in the QC list for manual
                    // handling.
                    MessageBox.Show("DONE.\n\nRemaining jobcards require attention.");
                }
            }
        }


        #endregion
    }
}
