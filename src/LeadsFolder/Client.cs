/*
 * Lists Qservice.Client records in a details view and hands the chosen one back to the LeadsView
 * that opened it. The caller must fill the list through setclients. OK, Enter and a double-click
 * all run btnOK_Click, which passes the selected row's Tag to owner.setclient and closes with OK.
 * Cancel and Escape close with Cancel.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace RaldeVik.LeadsFolder
{
    // The clients found by the lead's surname search: the one chosen fills the lead.
    public partial class Client : Form
    {
        private LeadsView.LeadsView owner;

        public Client(LeadsView.LeadsView owner)
        {
            InitializeComponent();
            this.owner = owner;
        }

        /// <summary>
        /// Clears any earlier rows first. Each row keeps its Client in Tag, so btnOK_Click returns
        /// the object rather than the displayed text. An element that is not a Qservice.Client
        /// makes the foreach cast throw.
        /// </summary>
        public void setclients(ArrayList clients)
        {
            lvClients.Items.Clear();
            foreach (Qservice.Client c in clients)
            {
                ListViewItem item = new ListViewItem(new string[] { c.title + " " + c.name, c.surname, c.number + " " + c.street, c.suburb, c.telc });
                item.Tag = c;
                lvClients.Items.Add(item);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With no row selected, OK does nothing and the dialog stays open.
            if (lvClients.SelectedItems.Count == 0)
                return;
            owner.setclient(lvClients.SelectedItems[0].Tag);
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
            this.lvClients = new System.Windows.Forms.ListView();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chSurname = new System.Windows.Forms.ColumnHeader();
            this.chAddress = new System.Windows.Forms.ColumnHeader();
            this.chSuburb = new System.Windows.Forms.ColumnHeader();
            this.chCell = new System.Windows.Forms.ColumnHeader();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvClients
            // 
            this.lvClients.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chName,
            this.chSurname,
            this.chAddress,
            this.chSuburb,
            this.chCell});
            this.lvClients.FullRowSelect = true;
            this.lvClients.HideSelection = false;
            this.lvClients.Location = new System.Drawing.Point(12, 12);
            this.lvClients.MultiSelect = false;
            this.lvClients.Size = new System.Drawing.Size(560, 220);
            this.lvClients.View = System.Windows.Forms.View.Details;
            this.lvClients.DoubleClick += new System.EventHandler(this.btnOK_Click);
            // 
            // chName
            // 
            this.chName.Text = "Name";
            this.chName.Width = 120;
            // 
            // chSurname
            // 
            this.chSurname.Text = "Surname";
            this.chSurname.Width = 100;
            // 
            // chAddress
            // 
            this.chAddress.Text = "Address";
            this.chAddress.Width = 140;
            // 
            // chSuburb
            // 
            this.chSuburb.Text = "Suburb";
            this.chSuburb.Width = 100;
            // 
            // chCell
            // 
            this.chCell.Text = "Tel(C)";
            this.chCell.Width = 90;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(416, 242);
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(497, 242);
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // Client
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(584, 279);
            this.Controls.Add(this.lvClients);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select client";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView lvClients;
        private System.Windows.Forms.ColumnHeader chName;
        private System.Windows.Forms.ColumnHeader chSurname;
        private System.Windows.Forms.ColumnHeader chAddress;
        private System.Windows.Forms.ColumnHeader chSuburb;
        private System.Windows.Forms.ColumnHeader chCell;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
