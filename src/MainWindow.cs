/*
 * Hosts the Orders, Stock and Leads tabs and a Reports menu whose items each open a report or
 * dialog. It depends on Login having already stored the employee and RaldeVikWrapper in the cache.
 * The constructor calls dispatchOrders before the tabs are built, and the LeadsTab created in
 * InitializeComponent loads its leads from that same wrapper.
 */
using System;
using System.Windows.Forms;
using RaldeVik.Cache;

namespace RaldeVik
{
    public partial class MainWindow : Form
    {
        public MainWindow()
        {
            // This runs before InitializeComponent, so the orders are dispatched before OrdersMain
            // is created. A null wrapper throws here.
            RaldeVikCache.getCache().RaldeVikWrapper.dispatchOrders(); // the orders the Orders tab shows
            InitializeComponent();
            // This must follow InitializeComponent, because that is where lblUser is created.
            lblUser.Text = "Logged in as " + RaldeVikCache.getCache().employee.employee_name;
        }

        private void outstandingConstructionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new RaldeVik.Reports.OutstandingConstruction().createReport();
        }

        private void emailAddressesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RaldeVik.Reports.DateRange dates = new RaldeVik.Reports.DateRange();
            // Formats each date as yyyyMMdd plus nine digits, seventeen characters in all. From
            // gets 000000000 and To gets 235959999, so the whole To day is included.
            if (dates.ShowDialog() == DialogResult.OK)
                new RaldeVik.Reports.EmailAdresses().createReport(dates.From.ToString("yyyyMMdd") + "000000000", dates.To.ToString("yyyyMMdd") + "235959999");
        }

        private void completedJobsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new RaldeVik.Reports.CompletedJobReport().ShowDialog(this);
        }

        private void historyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new RaldeVik.Reports.HistoryReport().ShowDialog(this);
        }

        private void dailyApprovalsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new RaldeVik.Reports.DailyApprovalsReport().ShowDialog(this);
        }

        private void stockSaleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new RaldeVik.Reports.StockSaleReport().ShowDialog(this);
        }

        private void builderScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new RaldeVik.Reports.BuilderSCheduleReport().ShowDialog(this);
        }

        private void invoicingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RaldeVik.Reports.DateRange dates = new RaldeVik.Reports.DateRange();
            // Unlike the email report, this one receives the DateRange values as DateTime rather
            // than as formatted strings.
            if (dates.ShowDialog(this) == DialogResult.OK)
                new RaldeVik.Reports.invoicingReport().createReport(null, dates.From, dates.To, true);
        }

        private void payConstructionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new RaldeVik.Financials.PayConstruction().ShowDialog(this);
        }

        /// <summary>
        /// The tab pages are added in the order Orders, Stock, Leads, and the Stock tab holds the
        /// Construction control. Building leadsTab here runs its constructor, which already reads
        /// the cache's wrapper. Adding tabControl, then lblUser, then menuStrip makes the menu
        /// strip dock at the top first and the label at the bottom, leaving the Fill tab control
        /// the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.reportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.outstandingConstructionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.emailAddressesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.completedJobsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.historyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dailyApprovalsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stockSaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.builderScheduleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.invoicingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.payConstructionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblUser = new System.Windows.Forms.Label();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabOrders = new System.Windows.Forms.TabPage();
            this.ordersMain = new RaldeVik.Orders.OrdersMain();
            this.tabStock = new System.Windows.Forms.TabPage();
            this.construction = new RaldeVik.Construction.Construction();
            this.tabPageLeads = new System.Windows.Forms.TabPage();
            this.leadsTab = new RaldeVik.LeadsFolder.LeadsTab();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.reportsToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Size = new System.Drawing.Size(1184, 24);
            // 
            // reportsToolStripMenuItem
            // 
            this.reportsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.outstandingConstructionToolStripMenuItem,
            this.emailAddressesToolStripMenuItem,
            this.completedJobsToolStripMenuItem,
            this.historyToolStripMenuItem,
            this.dailyApprovalsToolStripMenuItem,
            this.stockSaleToolStripMenuItem,
            this.builderScheduleToolStripMenuItem,
            this.invoicingToolStripMenuItem,
            this.payConstructionToolStripMenuItem});
            this.reportsToolStripMenuItem.Text = "Reports";
            // 
            // outstandingConstructionToolStripMenuItem
            // 
            this.outstandingConstructionToolStripMenuItem.Text = "Outstanding construction";
            this.outstandingConstructionToolStripMenuItem.Click += new System.EventHandler(this.outstandingConstructionToolStripMenuItem_Click);
            // 
            // emailAddressesToolStripMenuItem
            // 
            this.emailAddressesToolStripMenuItem.Text = "Email addresses";
            this.emailAddressesToolStripMenuItem.Click += new System.EventHandler(this.emailAddressesToolStripMenuItem_Click);
            // 
            // completedJobsToolStripMenuItem
            // 
            this.completedJobsToolStripMenuItem.Text = "Completed jobs";
            this.completedJobsToolStripMenuItem.Click += new System.EventHandler(this.completedJobsToolStripMenuItem_Click);
            // 
            // historyToolStripMenuItem
            // 
            this.historyToolStripMenuItem.Text = "History";
            this.historyToolStripMenuItem.Click += new System.EventHandler(this.historyToolStripMenuItem_Click);
            // 
            // dailyApprovalsToolStripMenuItem
            // 
            this.dailyApprovalsToolStripMenuItem.Text = "Daily approvals";
            this.dailyApprovalsToolStripMenuItem.Click += new System.EventHandler(this.dailyApprovalsToolStripMenuItem_Click);
            // 
            // stockSaleToolStripMenuItem
            // 
            this.stockSaleToolStripMenuItem.Text = "Stock sale";
            this.stockSaleToolStripMenuItem.Click += new System.EventHandler(this.stockSaleToolStripMenuItem_Click);
            // 
            // builderScheduleToolStripMenuItem
            // 
            this.builderScheduleToolStripMenuItem.Text = "Builder schedule";
            this.builderScheduleToolStripMenuItem.Click += new System.EventHandler(this.builderScheduleToolStripMenuItem_Click);
            // 
            // invoicingToolStripMenuItem
            // 
            this.invoicingToolStripMenuItem.Text = "Invoicing";
            this.invoicingToolStripMenuItem.Click += new System.EventHandler(this.invoicingToolStripMenuItem_Click);
            // 
            // payConstructionToolStripMenuItem
            // 
            this.payConstructionToolStripMenuItem.Text = "Pay construction";
            this.payConstructionToolStripMenuItem.Click += new System.EventHandler(this.payConstructionToolStripMenuItem_Click);
            // 
            // lblUser
            // 
            this.lblUser.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblUser.Size = new System.Drawing.Size(1184, 20);
            // 
            // tabControl
            // 
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Controls.Add(this.tabOrders);
            // 
            // tabOrders
            // 
            this.tabOrders.Controls.Add(this.ordersMain);
            this.tabOrders.Text = "Orders";
            // 
            // ordersMain
            // 
            this.ordersMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Controls.Add(this.tabStock);
            // 
            // tabStock
            // 
            this.tabStock.Controls.Add(this.construction);
            this.tabStock.Text = "Stock";
            // 
            // construction
            // 
            this.construction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Controls.Add(this.tabPageLeads);
            // 
            // tabPageLeads
            // 
            this.tabPageLeads.Controls.Add(this.leadsTab);
            this.tabPageLeads.Text = "Leads";
            // 
            // leadsTab
            // 
            this.leadsTab.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // MainWindow
            // 
            this.ClientSize = new System.Drawing.Size(1184, 761);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Text = "RaldeVik";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem reportsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem outstandingConstructionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem emailAddressesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem completedJobsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem historyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dailyApprovalsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stockSaleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem builderScheduleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem invoicingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem payConstructionToolStripMenuItem;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabOrders;
        private RaldeVik.Orders.OrdersMain ordersMain;
        private System.Windows.Forms.TabPage tabStock;
        private RaldeVik.Construction.Construction construction;
        private System.Windows.Forms.TabPage tabPageLeads;
        private RaldeVik.LeadsFolder.LeadsTab leadsTab;
    }
}
