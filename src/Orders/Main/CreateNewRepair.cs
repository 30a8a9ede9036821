/*
 * Makes a repair job card from an existing order. OK parses the order number, loads the undeleted
 * job card with that id and copies its fields into a new Repair_Jobcard. It adds today's start
 * date, the creation time and the typed comments, saves the card, refreshes the cache's wrapper
 * and closes with OK.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using RaldeVik.Cache;
using RaldeVik.Qservice;

namespace RaldeVik.Orders
{
    // A new repair on an existing job card: the client's details are copied from the job card.
    public class CreateNewRepair : Form
    {
        public CreateNewRepair()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int id = 0;
            // Text that is not a whole number, such as 12a, leaves id at 0, and the query then
            // looks for id 0.
            int.TryParse(tbOrder.Text, out id);
            ArrayList found = RaldeVikCache.getCache().connect.retrieveAll(new Jobcard(), "WHERE deleted = 'no' AND id = " + id.ToString());
            if (found.Count == 0)
            {
                lblMessage.Text = "Order not found";
                // The dialog stays open with a red message so the number can be corrected.
                return;
            }
            Jobcard order = (Jobcard)found[0];
            Repair_Jobcard repair = new Repair_Jobcard();
            repair.jobcard_id = order.id;
            repair.title = order.title;
            repair.first_names = order.first_names;
            repair.surname = order.surname;
            repair.street_number = order.street_number;
            repair.street_name = order.street_name;
            repair.street_type = order.street_type;
            repair.complex_name = order.complex_name;
            repair.suburb = order.suburb;
            repair.town = order.town;
            repair.home_tel = order.home_tel;
            repair.work_tel = order.work_tel;
            repair.cell_tel = order.cell_tel;
            repair.email_address = order.email_address;
            repair.address = order.address;
            repair.allocated_to = order.allocated_to;
            repair.allocated_to_employee_id = order.allocated_to_employee_id;
            repair.builders = order.builders;
            repair.lead = order.lead;
            repair.client = order.client;
            // repair_start holds only the date, while date_created holds the date and time; both
            // are text in local time.
            repair.repair_jobcard = 1;
            repair.repair_start = DateTime.Now.ToString("yyyy-MM-dd");
            repair.repair_comments = tbComments.Text;
            repair.date_created = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            repair.deleted = "no";
            RaldeVikCache.getCache().connect.save(repair);
            RaldeVikCache.getCache().RaldeVikWrapper.refresh();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.tbOrder = new TextBox();
            this.tbComments = new TextBox();
            this.lblMessage = new Label();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Text = "Order #:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 41);
            this.label2.Text = "Comments:";
            // 
            // tbOrder
            // 
            this.tbOrder.Location = new Point(90, 12);
            this.tbOrder.Size = new Size(100, 20);
            // 
            // tbComments
            // 
            this.tbComments.Location = new Point(90, 38);
            this.tbComments.Multiline = true;
            this.tbComments.Size = new Size(240, 60);
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.ForeColor = Color.Red;
            this.lblMessage.Location = new Point(12, 110);
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(174, 106);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "Create";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(255, 106);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // CreateNewRepair
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(342, 141);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbOrder);
            this.Controls.Add(this.tbComments);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "New repair";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label1;
        private Label label2;
        private TextBox tbOrder;
        private TextBox tbComments;
        private Label lblMessage;
        private Button btnOK;
        private Button btnCancel;
    }
}
