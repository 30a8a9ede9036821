using System;
using System.Windows.Forms;
using RaldeVik.Cache;

namespace RaldeVik
{
    public partial class MainWindow : Form
    {
        public MainWindow()
        {
            RaldeVikCache.getCache().RaldeVikWrapper.dispatchOrders(); // the orders the Orders tab shows
            InitializeComponent();
            lblUser.Text = "Logged in as " + RaldeVikCache.getCache().employee.employee_name;
        }

        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.reportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblUser = new System.Windows.Forms.Label();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabOrders = new System.Windows.Forms.TabPage();
            this.ordersMain = new RaldeVik.Orders.OrdersMain();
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
            this.reportsToolStripMenuItem.Text = "Reports";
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
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabOrders;
        private RaldeVik.Orders.OrdersMain ordersMain;
        private System.Windows.Forms.TabPage tabPageLeads;
        private RaldeVik.LeadsFolder.LeadsTab leadsTab;
    }
}
