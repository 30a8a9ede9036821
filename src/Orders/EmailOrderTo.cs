/*
 * Fills in the address and, on OK, passes the text back unchanged to the owner. There is no format
 * check, so an empty box is passed on as empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RaldeVik.Qservice;

namespace RaldeVik.Orders
{
    // The address a stock order is e-mailed to, given back to OrderStock.setEmailAddress.
    public class EmailOrderTo : Form
    {
        OrderStock owner;

        public EmailOrderTo(OrderStock owner, Order_Stock os)
        {
            InitializeComponent();
            this.owner = owner;
            // The line's new_email is used when it is non-empty; otherwise its emailadress is
            // shown.
            tbEmail.Text = !string.IsNullOrEmpty(os.new_email) ? os.new_email : os.emailadress;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            owner.setEmailAddress(tbEmail.Text);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.tbEmail = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Text = "E-mail to:";
            // 
            // tbEmail
            // 
            this.tbEmail.Location = new Point(80, 12);
            this.tbEmail.Size = new Size(250, 20);
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(174, 42);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(255, 42);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // EmailOrderTo
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(342, 77);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbEmail);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "E-mail order to";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label1;
        private TextBox tbEmail;
        private Button btnOK;
        private Button btnCancel;
    }
}
