/*
 * Pays out petrol for the sales rep chosen in the combo box. The Pay button zeroes the running
 * total and calls createReport. createReport loads that rep's undeleted job cards that are not yet
 * marked petrol paid, sums each card's non-zero petrol from its jobs, writes one row per card into
 * a new Excel sheet, and marks and saves each card as paid. It then writes the total and exports
 * the workbook as a PDF under FileLocations\PetrolPaid\<rep>. Excel is closed and quit in a
 * finally block whether or not the export succeeds.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using RaldeVik.Cache;
using RaldeVik.Orders;
using RaldeVik.Qservice;
using Excel = Microsoft.Office.Interop.Excel;

namespace RaldeVik.Reports
{
    // Pays the petrol of a sales rep's job cards: lists them with their petrol, marks them petrol paid, saves the PDF.
    public class PayPetrol : Form
    {
        /// <summary>
        /// Running petrol sum over all cards in one report. It is a field, so button1_Click zeroes
        /// it before each run; without that, a second Pay would add onto the first total.
        /// </summary>
        double petrolTotal = 0;

        public PayPetrol()
        {
            InitializeComponent();
            // Filled once from the cache. createReport casts the selected item to ComboBoxItem and
            // matches its text against a job card's allocated_to.
            comboBox1.Items.AddRange(RaldeVikCache.getCache().RaldeVikWrapper.getSalesRepEmployeesCB());
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            petrolTotal = 0;
            createReport();
        }

        private void createReport()
        {
            Excel.Application excelApp = new Excel.ApplicationClass();
            Excel._Workbook xlBook = excelApp.Workbooks.Add(Missing.Value);
            Excel._Worksheet xlSheet = (Excel._Worksheet)xlBook.ActiveSheet;
            // Sheet layout: the title is in row 2, franchise and date in row 3, and headers in row
            // 5. One row per job card follows from row 6, then a blank row, then the TOTAL row.
            int row = 2;
            xlSheet.Cells[row, 1] = "Petrol paid: " + comboBox1.Text;
            row++;
            xlSheet.Cells[row, 1] = RaldeVikCache.getCache().RaldeVikWrapper.FranchiseName;
            xlSheet.Cells[row, 3] = "Date: " + DateTime.Today.ToShortDateString();
            row += 2;
            xlSheet.Cells[row, 1] = "ORDER#";
            xlSheet.Cells[row, 2] = "PETROL";
            row++;
            // With no rep selected, t is null. No cards are read or changed, but the sheet still
            // gets its headers and a TOTAL of R0 and is exported.
            ComboBoxItem t = (ComboBoxItem)comboBox1.SelectedItem;
            if (t != null)
            {
                ArrayList jobcards = RaldeVikCache.getCache().connect.retrieveAll(new Jobcard(),
                    "WHERE deleted = 'no' AND petrol_paid = 0 AND allocated_to = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(t.text) + "'");
                foreach (Jobcard jobcard in jobcards)
                {
                    // A card's petrol is the sum of petrol_amount over its undeleted jobs; for
                    // example, jobs of 120.5 and 80 give R200.5 on that card's row. A card with no
                    // such jobs still gets a row showing R0 and is still marked paid.
                    ArrayList jobs = RaldeVikCache.getCache().connect.retrieveAll(new RaldeVik.Qservice.Jobs(),
                        "WHERE `order` = '" + jobcard.id + "' AND deleted = 'no' AND petrol_amount != 0");
                    double petrol = 0;
                    foreach (RaldeVik.Qservice.Jobs job in jobs)
                        petrol += job.petrol_amount;
                    // The order number shown is the region prefix followed directly by the card
                    // id.
                    xlSheet.Cells[row, 1] = RaldeVikCache.getCache().RaldeVikWrapper.glob.region + jobcard.id.ToString();
                    xlSheet.Cells[row, 2] = "R" + petrol.ToString();
                    petrolTotal += petrol;
                    row++;
                    // Each card is marked and saved as soon as its row is written, before the
                    // export. Cards therefore stay marked paid even when the PDF cannot be saved.
                    jobcard.petrol_paid = 1;
                    jobcard.petrol_paid_date = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                    RaldeVikCache.getCache().connect.save(jobcard);
                }
            }
            row++;
            xlSheet.Cells[row, 1] = "TOTAL:";
            xlSheet.Cells[row, 2] = "R" + petrolTotal.ToString();
            try
            {
                // FileLocations is joined to PetrolPaid with no separator added, so the path
                // relies on it ending in a backslash. Each rep gets a folder named by the combo
                // box text.
                if (!Directory.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "PetrolPaid\\" + comboBox1.Text))
                    Directory.CreateDirectory(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "PetrolPaid\\" + comboBox1.Text);
                string file = RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "PetrolPaid\\" + comboBox1.Text + "\\Petrol " + DateTime.Now.ToString("yyyyMMdd");
                xlBook.ExportAsFixedFormat(Excel.XlFixedFormatType.xlTypePDF, file,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                // Opening the PDF is a separate step whose errors are swallowed, so a viewer
                // problem is not reported as a save failure.
                try { System.Diagnostics.Process.Start(file + ".pdf"); } catch { }
            }
            catch (Exception error)
            {
                MessageBox.Show(this, "The petrol report could not be saved: " + error.Message, "Pay petrol", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The workbook is closed without saving and Excel is quit on every path, including
                // after the error message.
                xlBook.Close(false, Type.Missing, Type.Missing);
                excelApp.Quit();
            }
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.comboBox1 = new ComboBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(11, 15);
            this.label1.Text = "Select sales rep:";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Location = new Point(100, 12);
            this.comboBox1.Size = new Size(246, 21);
            // 
            // button1
            // 
            this.button1.Location = new Point(190, 39);
            this.button1.Size = new Size(75, 23);
            this.button1.Text = "Pay";
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.DialogResult = DialogResult.Cancel;
            this.button2.Location = new Point(271, 39);
            this.button2.Size = new Size(75, 23);
            this.button2.Text = "Close";
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // PayPetrol
            // 
            this.CancelButton = this.button2;
            this.ClientSize = new Size(357, 74);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Pay petrol";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label1;
        private ComboBox comboBox1;
        private Button button1;
        private Button button2;
    }
}
