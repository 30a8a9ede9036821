/*
 * Edits one credit note of an order. The constructor starts a new note, or loads the stored one
 * when the id is above 0 and found, but fills the boxes from the caller's amount and comment. OK
 * writes the boxes into the note, links it to the order and marks it not deleted. It then saves it
 * through the cache's connection and keeps the returned note in nt.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using RaldeVik.Cache;
using RaldeVik.Qservice;

namespace RaldeVik.Orders
{
    public partial class CreditNote : Form
    {
        public Credit_Note nt;
        private int orderId;

        public CreditNote(double amount, string comment, int creditNoteId, int orderId)
        {
            InitializeComponent();
            this.orderId = orderId;
            nt = new Credit_Note();
            if (creditNoteId > 0)
            {
                ArrayList found = RaldeVikCache.getCache().connect.retrieveAll(new Credit_Note(), "WHERE id = " + creditNoteId.ToString());
                if (found.Count > 0)
                    nt = (Credit_Note)found[0];
            }
            // NumericUpDown throws for a value below 0 or above 100,000,000, its Minimum and
            // Maximum here.
            nudAmount.Value = (decimal)amount;
            tbNote.Text = comment;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            nt.amount = (double)nudAmount.Value;
            nt.note = tbNote.Text;
            nt.jobcard = orderId;
            nt.deleted = "no";
            nt = (Credit_Note)RaldeVikCache.getCache().connect.save(nt);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblAmount = new System.Windows.Forms.Label();
            this.nudAmount = new System.Windows.Forms.NumericUpDown();
            this.lblNote = new System.Windows.Forms.Label();
            this.tbNote = new System.Windows.Forms.RichTextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblAmount
            // 
            this.lblAmount.Location = new System.Drawing.Point(12, 15);
            this.lblAmount.Size = new System.Drawing.Size(70, 20);
            this.lblAmount.Text = "Amount";
            // 
            // nudAmount
            // 
            this.nudAmount.DecimalPlaces = 2;
            this.nudAmount.Location = new System.Drawing.Point(90, 12);
            this.nudAmount.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.nudAmount.Size = new System.Drawing.Size(180, 20);
            // 
            // lblNote
            // 
            this.lblNote.Location = new System.Drawing.Point(12, 41);
            this.lblNote.Size = new System.Drawing.Size(70, 20);
            this.lblNote.Text = "Note";
            // 
            // tbNote
            // 
            this.tbNote.Location = new System.Drawing.Point(90, 38);
            this.tbNote.Size = new System.Drawing.Size(180, 80);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(114, 126);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(195, 126);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // CreditNote
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(284, 161);
            this.Controls.Add(this.lblAmount);
            this.Controls.Add(this.nudAmount);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.tbNote);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Credit note";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.NumericUpDown nudAmount;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.RichTextBox tbNote;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
