/*
 * Shows an order's money figures in one multi-line label of a fixed dialog titled with the order
 * number. The constructor only formats the numbers it is given. Print builds a breakdown report
 * from the Jobcard passed in, not from these figures, and OK closes with OK.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using RaldeVik.Qservice;
using RaldeVik.Reports;

namespace RaldeVik.Orders
{
    public partial class Breakdown : Form
    {
        private Jobcard order;

        public Breakdown(double deductions, OrderWindow window, double contract, double discount, double comm, double profit, double vat, ArrayList jobs, int orderId, Jobcard order, double overRide)
        {
            InitializeComponent();
            this.order = order;
            this.Text = "Breakdown: order " + orderId.ToString();
            // Numbers use the current culture's default ToString with no rounding, so 1234.5 shows
            // as R1234.5. Discount is a bare percentage and Lines is only a count.
            lblFigures.Text = "Contract price: R" + contract.ToString() + "\nVAT: R" + vat.ToString() + "\nDiscount: " + discount.ToString() + "%"
                + "\nCommission: R" + comm.ToString() + "\nOverride: R" + overRide.ToString() + "\nProfit: R" + profit.ToString()
                + "\nDeductions: R" + deductions.ToString() + "\nLines: " + jobs.Count.ToString();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            new BreakDownReport().createReport(order);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblFigures = new System.Windows.Forms.Label();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblFigures
            // 
            this.lblFigures.Location = new System.Drawing.Point(12, 12);
            this.lblFigures.Size = new System.Drawing.Size(260, 120);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(114, 140);
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.Text = "Print";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(195, 140);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // Breakdown
            // 
            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(284, 175);
            this.Controls.Add(this.lblFigures);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblFigures;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnOK;
    }
}
