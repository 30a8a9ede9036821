/*
 * Has no handlers. Each button's DialogResult closes the form and returns OK, No or Cancel from
 * ShowDialog. Enter chooses e-mail and Escape cancels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RaldeVik.Orders
{
    // Asked after the order PDF is made: OK = e-mail it, No = only save it, Cancel = abort.
    public class CustomMessageBox : Form
    {
        public CustomMessageBox()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.btnEmail = new Button();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Text = "E-mail the order to the supplier, or only save it?";
            // 
            // btnEmail
            // 
            this.btnEmail.DialogResult = DialogResult.OK;
            this.btnEmail.Location = new Point(12, 45);
            this.btnEmail.Size = new Size(90, 23);
            this.btnEmail.Text = "E-mail";
            // 
            // btnSave
            // 
            this.btnSave.DialogResult = DialogResult.No;
            this.btnSave.Location = new Point(108, 45);
            this.btnSave.Size = new Size(90, 23);
            this.btnSave.Text = "Save only";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(204, 45);
            this.btnCancel.Size = new Size(90, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // CustomMessageBox
            // 
            this.AcceptButton = this.btnEmail;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(306, 80);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnEmail);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Place order";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label1;
        private Button btnEmail;
        private Button btnSave;
        private Button btnCancel;
    }
}
