/*
 * This dialog, unlike the other order-line dialogs, saves: the owner receives the text first, then
 * the same Order_Stock is saved through the cache's connection.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RaldeVik.Cache;
using RaldeVik.Qservice;

namespace RaldeVik.Orders
{
    // Comments on a stock order line: given to OrderStock.setComments and saved with the line.
    public class OrderStockComments : Form
    {
        Order_Stock os;
        OrderStock owner;

        public OrderStockComments(Order_Stock os, OrderStock owner)
        {
            InitializeComponent();
            this.os = os;
            this.owner = owner;
            tbComments.Text = os.comments;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The text is never written into os here, so what gets saved depends on setComments
            // having updated that same object before the save.
            owner.setComments(tbComments.Text);
            RaldeVikCache.getCache().connect.save(os);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.tbComments = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // tbComments
            // 
            this.tbComments.Location = new Point(12, 12);
            this.tbComments.Multiline = true;
            this.tbComments.Size = new Size(318, 100);
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(174, 120);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(255, 120);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // OrderStockComments
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(342, 155);
            this.Controls.Add(this.tbComments);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Comments";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private TextBox tbComments;
        private Button btnOK;
        private Button btnCancel;
    }
}
