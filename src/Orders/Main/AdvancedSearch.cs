/*
 * Search hands the chosen column name and the typed text to the owning OrdersMain and keeps the
 * dialog open for more searches; Close or Escape ends it. Surname is preselected, so a column is
 * always set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RaldeVik.Orders
{
    // Orders whose chosen column contains the text, shown by OrdersMain.searchAdvanced.
    public class AdvancedSearch : Form
    {
        OrdersMain owner;

        public AdvancedSearch(OrdersMain owner)
        {
            InitializeComponent();
            this.owner = owner;
            cbColumn.SelectedIndex = 0;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            owner.searchAdvanced(cbColumn.Text, tbText.Text);
        }

        private void InitializeComponent()
        {
            this.cbColumn = new ComboBox();
            this.tbText = new TextBox();
            this.btnSearch = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            // 
            // cbColumn
            // 
            this.cbColumn.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbColumn.Items.AddRange(new object[] {
            "surname",
            "first_names",
            "company_name",
            "street_name",
            "suburb",
            "town",
            "email_address",
            "cell_tel",
            "home_tel",
            "allocated_to",
            "lead_source",
            "comment"});
            this.cbColumn.Location = new Point(12, 12);
            this.cbColumn.Size = new Size(130, 21);
            // 
            // tbText
            // 
            this.tbText.Location = new Point(148, 12);
            this.tbText.Size = new Size(182, 20);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new Point(174, 42);
            this.btnSearch.Size = new Size(75, 23);
            this.btnSearch.Text = "Search";
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(255, 42);
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.Text = "Close";
            this.btnClose.Click += new EventHandler(delegate(object sender, EventArgs e) { Close(); });
            // 
            // AdvancedSearch
            // 
            this.AcceptButton = this.btnSearch;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(342, 77);
            this.Controls.Add(this.cbColumn);
            this.Controls.Add(this.tbText);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Advanced search";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ComboBox cbColumn;
        private TextBox tbText;
        private Button btnSearch;
        private Button btnClose;
    }
}
