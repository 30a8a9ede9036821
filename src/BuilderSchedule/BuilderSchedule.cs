/*
 * Shows one builder's schedule entries for a seven-day span, for the job card it is given. The
 * grid holds the start of the span. populate reloads the grid from the database: it runs at
 * construction, when the builder changes and after each week move.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using RaldeVik.Cache;
using RaldeVik.Orders;

namespace RaldeVik.BuilderSchedule
{
    // A builder's week for a job card: a selection on the grid schedules the card with that builder.
    public class BuilderSchedule : Form
    {
        /// <summary>
        /// No builder is selected yet, so the first populate leaves the grid disabled and empty.
        /// </summary>
        public BuilderSchedule(Qservice.Jobcard card)
        {
            InitializeComponent();
            cbBuilder.Items.AddRange(RaldeVikCache.getCache().RaldeVikWrapper.getBuilderEmployeesCB());
            builderScheduleGrid.setScreen(this);
            builderScheduleGrid.setJobcard(card);
            Text = "Builder schedule: order " + card.id + " " + card.title + " " + card.first_names + " " + card.surname;
            populate();
        }

        public void populate()
        {
            ComboBoxItem builder = (ComboBoxItem)cbBuilder.SelectedItem;
            // With no selection the id is 0, so the query is skipped and the grid is disabled with
            // an empty list.
            int builderId = builder == null ? 0 : builder.id;
            DateTime monday = builderScheduleGrid.selectedRange;
            ArrayList list = new ArrayList();
            // The span is half-open: for a start day d, entries from d up to but not including d
            // plus 7 days match. Both bounds are date-only strings.
            if (builderId > 0)
                list = RaldeVikCache.getCache().connect.retrieveAll(new Qservice.Builder_Schedule(), "WHERE deleted = 'no' AND builder_id = " + builderId + " AND start_time >= '" + monday.ToString("yyyy-MM-dd") + "' AND start_time < '" + monday.AddDays(7).ToString("yyyy-MM-dd") + "'");
            builderScheduleGrid.Enabled = builderId > 0;
            builderScheduleGrid.setList(list, builderId);
            // The label is inclusive and ends at d plus 6, while the query's bound is d plus 7.
            lblWeek.Text = monday.ToString("yyyy-MM-dd") + " - " + monday.AddDays(6).ToString("yyyy-MM-dd");
        }

        private void cbBuilder_SelectedIndexChanged(object sender, EventArgs e)
        {
            populate();
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            // The shifted start goes to the grid first. populate then reads selectedRange back, so
            // the reload uses whatever range the grid now holds.
            builderScheduleGrid.PreviousWeek(builderScheduleGrid.selectedRange.AddDays(-7));
            populate();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            builderScheduleGrid.NextWeek(builderScheduleGrid.selectedRange.AddDays(7));
            populate();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblBuilder = new System.Windows.Forms.Label();
            this.cbBuilder = new System.Windows.Forms.ComboBox();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.lblWeek = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.builderScheduleGrid = new RaldeVik.BuilderScheduleGrid();
            this.SuspendLayout();
            // 
            // lblBuilder
            // 
            this.lblBuilder.Location = new System.Drawing.Point(12, 15);
            this.lblBuilder.Size = new System.Drawing.Size(50, 20);
            this.lblBuilder.Text = "Builder";
            // 
            // cbBuilder
            // 
            this.cbBuilder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBuilder.Location = new System.Drawing.Point(65, 12);
            this.cbBuilder.Size = new System.Drawing.Size(200, 21);
            this.cbBuilder.SelectedIndexChanged += new System.EventHandler(this.cbBuilder_SelectedIndexChanged);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(290, 10);
            this.btnPrevious.Size = new System.Drawing.Size(100, 25);
            this.btnPrevious.Text = "< Previous week";
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // lblWeek
            // 
            this.lblWeek.Location = new System.Drawing.Point(395, 15);
            this.lblWeek.Size = new System.Drawing.Size(160, 20);
            this.lblWeek.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(560, 10);
            this.btnNext.Size = new System.Drawing.Size(100, 25);
            this.btnNext.Text = "Next week >";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(897, 10);
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // builderScheduleGrid
            // 
            this.builderScheduleGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.builderScheduleGrid.Location = new System.Drawing.Point(12, 45);
            this.builderScheduleGrid.Size = new System.Drawing.Size(960, 400);
            // 
            // BuilderSchedule
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(984, 457);
            this.Controls.Add(this.lblBuilder);
            this.Controls.Add(this.cbBuilder);
            this.Controls.Add(this.btnPrevious);
            this.Controls.Add(this.lblWeek);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.builderScheduleGrid);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblBuilder;
        private System.Windows.Forms.ComboBox cbBuilder;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Label lblWeek;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnClose;
        private RaldeVik.BuilderScheduleGrid builderScheduleGrid;
    }
}
