/*
 * A modal password dialog. Enter triggers OK, while Escape or Cancel closes it with
 * DialogResult.Cancel, so callers should proceed only when ShowDialog returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RaldeVik.Cache;

namespace RaldeVik.Orders
{
    // Asked before a stock order line is removed: OK only with the admin password.
    public class RemovePassword : Form
    {
        public RemovePassword()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The match is exact and case-sensitive. A mismatch keeps the dialog open and shows a
            // message.
            if (tbPassword.Text == RaldeVikCache.getCache().RaldeVikWrapper.glob.admin_password)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
                lblMessage.Text = "Wrong password";
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.tbPassword = new TextBox();
            this.lblMessage = new Label();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Text = "Password:";
            // 
            // tbPassword
            // 
            this.tbPassword.Location = new Point(80, 12);
            this.tbPassword.Size = new Size(170, 20);
            this.tbPassword.PasswordChar = '*';
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.ForeColor = Color.Red;
            this.lblMessage.Location = new Point(12, 42);
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(94, 62);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(175, 62);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // RemovePassword
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(262, 97);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Password";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label1;
        private TextBox tbPassword;
        private Label lblMessage;
        private Button btnOK;
        private Button btnCancel;
    }
}
