using System;
using System.Windows.Forms;
using RaldeVik.Cache;

namespace RaldeVik
{
    public partial class MainWindow : Form
    {
        public MainWindow()
        {
            InitializeComponent();
            lblUser.Text = "Logged in as " + RaldeVikCache.getCache().employee.employee_name;
        }

        private void outstandingConstructionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new RaldeVik.Reports.OutstandingConstruction().createReport();
        }

        private void emailAddressesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RaldeVik.Reports.DateRange dates = new RaldeVik.Reports.DateRange();
            if (dates.ShowDialog() == DialogResult.OK)
                new RaldeVik.Reports.EmailAdresses().createReport(dates.From.ToString("yyyyMMdd") + "000000000", dates.To.ToString("yyyyMMdd") + "235959999");
        }

        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.reportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.outstandingConstructionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.emailAddressesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblUser = new System.Windows.Forms.Label();
            this.tabControl = new System.Windows.Forms.TabControl();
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
            this.emailAddressesToolStripMenuItem});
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
            // lblUser
            // 
            this.lblUser.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblUser.Size = new System.Drawing.Size(1184, 20);
            // 
            // tabControl
            // 
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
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
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.TabControl tabControl;
    }
}
