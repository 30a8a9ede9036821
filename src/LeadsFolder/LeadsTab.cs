/*
 * Shows the cache's leads in a SELTEZAGrid and opens LeadsView to add or edit one. The constructor
 * loads the selected month's leads through the cache's RaldeVikWrapper, defines the columns and
 * then fills the grid. Without a wrapper it skips all three steps. After either LeadsView dialog
 * closes, the wrapper is refreshed and the grid is rebuilt from wrapper.leads, so changes show at
 * once.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using SELTEZA.Grid;
using RaldeVik.Cache;

namespace RaldeVik.LeadsFolder
{
    // The main window's Leads tab: the leads the cache holds, New lead, open a lead on double-click.
    public class LeadsTab : System.Windows.Forms.UserControl
    {
        public LeadsTab()
        {
            InitializeComponent();
            if (RaldeVikCache.getCache().RaldeVikWrapper != null)
            {
                RaldeVikCache.getCache().RaldeVikWrapper.LoadLeadsByMonth(RaldeVikCache.getCache().RaldeVikWrapper.monthSelected, 0);
                initializeLeadsGrid();
                refreshGrid();
            }
        }

        /// <summary>
        /// Maps a lead to a status index that is used both as its sort key and as the index into
        /// LeadsWrapper.STAUTS_BRUSH. Later checks override earlier ones: 1 by default, 2 for a
        /// parseable appointment date before today, 3 if complete is 1. A deleted value other than
        /// "no" gives 4 and takes precedence over complete == 3, which gives 5. Example:
        /// appointment yesterday, complete 3, deleted "no" gives 2, then 5.
        /// </summary>
        private static int status(LeadsWrapper l)
        {
            int statusId = 1;
            DateTime appointment;
            // An unparseable or missing date leaves the status at 1 instead of throwing.
            if (DateTime.TryParse(l.leads.appointment_date, out appointment) && appointment < DateTime.Today)
                statusId = 2;
            if (l.leads.complete == 1)
                statusId = 3;
            if (l.leads.deleted != "no")
                statusId = 4;
            else if (l.leads.complete == 3)
                statusId = 5;
            return statusId;
        }

        private void initializeLeadsGrid()
        {
            leadsGrid.initialize("LEADS");
            leadsGrid.setShowInfo(false);
            // The status column paints a square in the status brush with empty text. Its sort
            // string is the status digit, so sorting groups leads by status.
            SELTEZAColumnStyle style = leadsGrid.addColumn("ST", 25);
            style.fixedWidth = true;
            style.DelegateToSortingString = delegate(ObjectWrapper wrap) { return status((LeadsWrapper)wrap.getObject()).ToString(); };
            style.DelegatePaint = delegate(ObjectWrapper wrap, Graphics g, Rectangle bounds, Brush backBrush, Brush foreBrush) {
                SELTEZAColumnStyle.paintSquareText(g, bounds, 12, LeadsWrapper.STAUTS_BRUSH[status((LeadsWrapper)wrap.getObject())], "", backBrush, foreBrush);
            };
            style = leadsGrid.addColumn("Lead #", 50);
            style.DelegateToDisplayString = delegate(ObjectWrapper wrap) { return "" + ((LeadsWrapper)wrap.getObject()).leads.id; };
            // Zero-padding to ten digits makes string order match numeric order. For example, 42
            // sorts as 0000000042, before 0000000100, whereas "42" would sort after "100".
            style.DelegateToSortingString = delegate(ObjectWrapper wrap) { return string.Format("{0:0000000000}", ((LeadsWrapper)wrap.getObject()).leads.id); };
            style = leadsGrid.addColumn("Loaded", 110);
            style.DelegateToDisplayString = delegate(ObjectWrapper wrap) { return ((LeadsWrapper)wrap.getObject()).leads.loaded_date; };
            style = leadsGrid.addColumn("Name", 150);
            style.DelegateToDisplayString = delegate(ObjectWrapper wrap) { LeadsWrapper l = (LeadsWrapper)wrap.getObject(); return l.leads.title + " " + l.leads.first_names + " " + l.leads.surname; };
            style = leadsGrid.addColumn("Area", 100);
            style.DelegateToDisplayString = delegate(ObjectWrapper wrap) { return ((LeadsWrapper)wrap.getObject()).leads.suburb; };
            style = leadsGrid.addColumn("Suburb", 100);
            style.DelegateToDisplayString = delegate(ObjectWrapper wrap) { return ((LeadsWrapper)wrap.getObject()).leads.town; };
            style = leadsGrid.addColumn("Tel(C)", 90);
            style.DelegateToDisplayString = delegate(ObjectWrapper wrap) { return ((LeadsWrapper)wrap.getObject()).leads.cell_tel; };
            style = leadsGrid.addColumn("Sales rep", 110);
            style.DelegateToDisplayString = delegate(ObjectWrapper wrap) { return ((LeadsWrapper)wrap.getObject()).leads.allocated_to; };
            style = leadsGrid.addColumn("Appointment", 110);
            style.DelegateToDisplayString = delegate(ObjectWrapper wrap) { return ((LeadsWrapper)wrap.getObject()).leads.appointment_date; };
            style = leadsGrid.addColumn("R/C", 80);
            style.DelegateToDisplayString = delegate(ObjectWrapper wrap) { return ((LeadsWrapper)wrap.getObject()).leads.street_type; };
            style = leadsGrid.addColumn("CNS", 35);
            // Complete == 3 shows X here and is also what gives status 5 in the ST column.
            style.DelegateToDisplayString = delegate(ObjectWrapper wrap) { return ((LeadsWrapper)wrap.getObject()).leads.complete == 3 ? "X" : ""; };
            style = leadsGrid.addColumn("NL", 35);
            style.DelegateToDisplayString = delegate(ObjectWrapper wrap) { return ((LeadsWrapper)wrap.getObject()).leads.non_lead == 1 ? "X" : ""; };
        }

        /// <summary>
        /// Copies the wrapper's current lead values into a new ArrayList. Callers refresh the
        /// wrapper first so the copy is up to date.
        /// </summary>
        public void refreshGrid()
        {
            leadsGrid.setObjects(new ArrayList(RaldeVikCache.getCache().RaldeVikWrapper.leads.Values));
        }

        private void tsbNewLead_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks, so the refresh and the rebuild run only after LeadsView closes,
            // whatever the user did there.
            new LeadsView.LeadsView(null, true).ShowDialog();
            RaldeVikCache.getCache().RaldeVikWrapper.refresh();
            refreshGrid();
        }

        private void leadsGrid_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A null selection opens nothing.
            LeadsWrapper wrapper = (LeadsWrapper)leadsGrid.getSelectedObject();
            if (wrapper != null)
            {
                new LeadsView.LeadsView(wrapper.leads, false).ShowDialog();
                RaldeVikCache.getCache().RaldeVikWrapper.refresh();
                refreshGrid();
            }
        }

        private void tsbExcel_Click(object sender, EventArgs e)
        {
            leadsGrid.saveExcel();
        }

        /// <summary>
        /// The grid is added before the tool strip, so the strip docks at the top first and the
        /// Fill grid takes the remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tsbNewLead = new System.Windows.Forms.ToolStripButton();
            this.tsbExcel = new System.Windows.Forms.ToolStripButton();
            this.leadsGrid = new SELTEZA.Grid.SELTEZAGrid();
            this.toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.leadsGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbNewLead,
            this.tsbExcel});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Size = new System.Drawing.Size(750, 25);
            // 
            // tsbNewLead
            // 
            this.tsbNewLead.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbNewLead.Text = "New lead";
            this.tsbNewLead.Click += new System.EventHandler(this.tsbNewLead_Click);
            // 
            // tsbExcel
            // 
            this.tsbExcel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbExcel.Text = "Excel";
            this.tsbExcel.Click += new System.EventHandler(this.tsbExcel_Click);
            // 
            // leadsGrid
            // 
            this.leadsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.leadsGrid.Location = new System.Drawing.Point(0, 25);
            this.leadsGrid.Size = new System.Drawing.Size(750, 525);
            this.leadsGrid.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.leadsGrid_MouseDoubleClick);
            // 
            // LeadsTab
            // 
            this.Controls.Add(this.leadsGrid);
            this.Controls.Add(this.toolStrip);
            this.Size = new System.Drawing.Size(750, 550);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.leadsGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton tsbNewLead;
        private System.Windows.Forms.ToolStripButton tsbExcel;
        private SELTEZA.Grid.SELTEZAGrid leadsGrid;
    }
}
