/*
 * Shows a modal login dialog that looks up non-deleted employees by the typed username through the
 * cached connection, then checks the typed password against each stored hash. On the first match
 * it puts the employee and a new RaldeVikWrapper built from them into the shared cache and closes
 * with OK. Cancel closes with Cancel.
 */
using System;
using System.Security.Cryptography;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using RaldeVik.Cache;
using RaldeVik.Qservice;

namespace RaldeVik
{
    public partial class Login : Form
    {
        public Login()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // An empty field stops the check before any query runs, and the reason is shown in the
            // red message label.
            if (tbUsername.Text == "" || tbPassword.Text == "")
            {
                lblMessage.Text = "Please enter your username and password.";
                return;
            }
            Employee employee = null;
            // The username is escaped before it goes into the WHERE clause. Once one row matches,
            // the null check short-circuits, so later rows are skipped without hashing.
            foreach (Employee found in RaldeVikCache.getCache().connect.retrieveAll(new Employee(), "WHERE username = '" + MySqlHelper.EscapeString(tbUsername.Text) + "' AND deleted = 'no'"))
                if (employee == null && matches(tbPassword.Text, found.password)) employee = found;
            if (employee == null)
            {
                lblMessage.Text = "The username or password is wrong.";
                return;
            }
            // The cache is filled before DialogResult is set, so the caller can read the employee
            // as soon as ShowDialog returns OK.
            RaldeVikCache.getCache().employee = employee;
            RaldeVikCache.getCache().RaldeVikWrapper = new RaldeVikWrapper(employee);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        // An employee's password is kept as "salt:hash" (Base64), the hash PBKDF2 with SHA-256 of the password and the salt.
        private static bool matches(string password, string stored)
        {
            string[] parts = stored.Split(':');
            // A stored value without exactly one colon fails before any hashing. The 10000
            // iterations and 32 output bytes must match how stored hashes were made, or no login
            // succeeds.
            return parts.Length == 2 && Convert.ToBase64String(new Rfc2898DeriveBytes(password, Convert.FromBase64String(parts[0]), 10000, HashAlgorithmName.SHA256).GetBytes(32)) == parts[1];
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblUsername = new System.Windows.Forms.Label();
            this.tbUsername = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblUsername
            // 
            this.lblUsername.Location = new System.Drawing.Point(12, 15);
            this.lblUsername.Size = new System.Drawing.Size(70, 20);
            this.lblUsername.Text = "Username";
            // 
            // tbUsername
            // 
            this.tbUsername.Location = new System.Drawing.Point(90, 12);
            this.tbUsername.Size = new System.Drawing.Size(180, 20);
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(12, 41);
            this.lblPassword.Size = new System.Drawing.Size(70, 20);
            this.lblPassword.Text = "Password";
            // 
            // tbPassword
            // 
            this.tbPassword.Location = new System.Drawing.Point(90, 38);
            this.tbPassword.Size = new System.Drawing.Size(180, 20);
            this.tbPassword.UseSystemPasswordChar = true;
            // 
            // lblMessage
            // 
            this.lblMessage.ForeColor = System.Drawing.Color.Red;
            this.lblMessage.Location = new System.Drawing.Point(12, 66);
            this.lblMessage.Size = new System.Drawing.Size(258, 20);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(114, 92);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(195, 92);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // Login
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(284, 127);
            this.Controls.Add(this.lblUsername);
            this.Controls.Add(this.tbUsername);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RaldeVik - Login";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblUsername;
        private System.Windows.Forms.TextBox tbUsername;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox tbPassword;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
