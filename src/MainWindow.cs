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

        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.reportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblUser = new System.Windows.Forms.Label();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabStock = new System.Windows.Forms.TabPage();
            this.construction = new RaldeVik.Construction.Construction();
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
        private System.Windows.Forms.TabPage tabStock;
        private RaldeVik.Construction.Construction construction;
    }
}
