using RaldeVik.Cache;
using RaldeVik.Properties;
using Microsoft.Office.Interop.Excel;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Button = System.Windows.Forms.Button;
using CheckBox = System.Windows.Forms.CheckBox;
using Label = System.Windows.Forms.Label;

namespace RaldeVik.Reports
{
    public class HistoryReport : Form
    {
        private Button button1;
        private Button button2;
        private DateTimePicker dtFrom;
        private DateTimePicker dtpTo;
        private Label label2;
        private Label label1;
        private CheckBox cbMonthly;
        private ComboBox cboxLeads;
        private CheckBox cbtype;
        private int years;
        private System.ComponentModel.IContainer components = null;

        public HistoryReport()
        {
            this.years = 0;
            this.InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            int year = this.dtpTo.Value.Year;
            DateTime values = this.dtFrom.Value;
            this.years = year - values.Year;
            this.createReport();
        }

        public void createReport()
        {
            Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
            _Workbook workbook = excelApp.Workbooks.Add(System.Reflection.Missing.Value);
            _Worksheet activeSheet = (_Worksheet)workbook.ActiveSheet;
            try
            {
                activeSheet.PageSetup.Zoom = false;
                activeSheet.PageSetup.FitToPagesWide = 1;
                activeSheet.PageSetup.FitToPagesTall = new int?(10);
            }
            catch (Exception exception)
            {
            }
            int num = 1;
            int num1 = this.printHeadings(activeSheet, num, true);
            int num2 = this.printBody(activeSheet, num1);
            excelApp.Visible = true;
            excelApp.UserControl = true;
            try
            {
                Bitmap logo = new Bitmap(Resources.Logo);
                if (File.Exists(string.Concat(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations, RaldeVikCache.getCache().RaldeVikWrapper.subDirectory, "\\Logo.jpg")))
                {
                    activeSheet.Shapes.AddPicture(string.Concat(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations, RaldeVikCache.getCache().RaldeVikWrapper.subDirectory, "\\Logo.jpg"), Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, 5f, 5f, 180f, 60f);
                }
            }
            catch
            {
            }
            activeSheet.Range[activeSheet.Cells[1, 1], activeSheet.Cells[100, 100]].EntireColumn.AutoFit();
        }

        private int printHeadings(_Worksheet oSheet, int row, bool first)
        {
            row++;
            int num = 2;
            if (first)
            {
                oSheet.Range[oSheet.Cells[row, 5], oSheet.Cells[row, 8]].MergeCells = true;
                oSheet.Range[oSheet.Cells[row, 5], oSheet.Cells[row, 8]].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                oSheet.Cells[row, 5] = "HISTORY";
                row++;
                oSheet.Range[oSheet.Cells[row, 5], oSheet.Cells[row, 8]].MergeCells = true;
                oSheet.Range[oSheet.Cells[row, 5], oSheet.Cells[row, 8]].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                oSheet.Range[oSheet.Cells[row, 5], oSheet.Cells[row, 8]].Font.Italic = true;
                oSheet.Cells[row, 5] = RaldeVikCache.getCache().RaldeVikWrapper.FranchiseName;
                row++;
                oSheet.Cells[row, 7] = "Date: ";
                oSheet.Cells[row, 8] = DateTime.Today.ToShortDateString();
                row++;
                Range item = oSheet.Range[oSheet.Cells[1, 1], oSheet.Cells[row, 8]];
                item.BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, 1);
                item.Font.Bold = true;
                row++;
                row++;
                int num1 = num;
                Range range = oSheet.Range[oSheet.Cells[row, num1], oSheet.Cells[row, this.years + 1]];
                range.BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, 1);
                oSheet.Range[oSheet.Cells[row, 1], oSheet.Cells[1, this.years + 1]].EntireColumn.AutoFit();
                range.Font.Bold = true;
                range.Select();
                range.HorizontalAlignment = Constants.xlLeft;
                range.Borders.Weight = XlBorderWeight.xlThin;
                range.Borders.LineStyle = XlLineStyle.xlContinuous;
                range.Cells.EntireColumn.AutoFit();
            }
            int num2 = num;
            int year = this.dtFrom.Value.Year;
            for (int i = 0; i < this.years + 1; i++)
            {
                oSheet.Cells[row, num++] = year;
                year++;
            }
            num--;
            oSheet.Range[oSheet.Cells[row, 1], oSheet.Cells[1, this.years + 1]].EntireColumn.AutoFit();
            if (num == 0)
            {
                num = 1;
            }
            Range item1 = oSheet.Range[oSheet.Cells[row, num2++], oSheet.Cells[row, num]];
            item1.Font.Bold = true;
            item1.Font.Bold = true;
            item1.Interior.Color = RaldeVikCache.getCache().RaldeVikWrapper.Colour1;
            item1.Borders[XlBordersIndex.xlEdgeBottom].LineStyle = XlLineStyle.xlContinuous;
            item1.Borders[XlBordersIndex.xlEdgeBottom].Weight = XlBorderWeight.xlMedium;
            return row;
        }

        private int printBody(_Worksheet oSheet, int row)
        {
            row++;
            if (this.cbtype.Checked)
            {
                DateTime value = this.dtFrom.Value;
                oSheet.Cells[row - 1, 1] = this.cboxLeads.Text;
                for (int mc = 0, i = value.Month; mc < (this.dtpTo.Value.Month - value.Month + 12) % 12 + 1; mc++, i = i % 12 + 1)
                {
                    int num1 = 2;
                    oSheet.Cells[row, 1] = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(i);
                    if (this.cboxLeads.Text == "Leads")
                    {
                        for (int j = this.dtFrom.Value.Year; j < this.dtpTo.Value.Year + 1; j++)
                        {
                            DateTime dateTime = Convert.ToDateTime(string.Concat(j.ToString(), "-", i.ToString(), "-01"));
                            int num2 = RaldeVikCache.getCache().connect.getCountOforders(new Qservice.Leads(), string.Concat("WHERE loaded_date like '", dateTime.ToString("yyyy-MM"), "%' AND non_lead = 0 AND deleted = 'no'"));
                            oSheet.Cells[row, num1++] = num2;
                        }
                    }
                    if (this.cboxLeads.Text == "Number of Sales")
                    {
                        for (int k = this.dtFrom.Value.Year; k < this.dtpTo.Value.Year + 1; k++)
                        {
                            DateTime dateTime1 = Convert.ToDateTime(string.Concat(k.ToString(), "-", i.ToString(), "-01"));
                            int countOforders = RaldeVikCache.getCache().connect.getCountOforders(new Qservice.Jobcard(), string.Concat("WHERE created like '", dateTime1.ToString("yyyyMM"), "%' AND deleted = 'no'"));
                            oSheet.Cells[row, num1++] = countOforders;
                        }
                    }
                    if (this.cboxLeads.Text == "Closing Ratio")
                    {
                        for (int l = this.dtFrom.Value.Year; l < this.dtpTo.Value.Year + 1; l++)
                        {
                            decimal num5;
                            DateTime dateTime2 = Convert.ToDateTime(string.Concat(l.ToString(), "-", i.ToString(), "-01"));
                            int num6 = RaldeVikCache.getCache().connect.getCountOforders(new Qservice.Leads(), string.Concat("WHERE loaded_date like '", dateTime2.ToString("yyyy-MM"), "%' AND non_lead = 0 AND deleted = 'no'"));
                            int countOforders1 = RaldeVikCache.getCache().connect.getCountOforders(new Qservice.Jobcard(), string.Concat("WHERE created like '", dateTime2.ToString("yyyyMM"), "%' AND deleted = 'no'"));
                            string str = "0:0";
                            decimal num7 = new decimal();
                            try
                            {
                                decimal num8 = num6;
                                num8 /= countOforders1;
                                decimal num9 = Math.Round((decimal)Convert.ToDouble(num8), 3, MidpointRounding.AwayFromZero);
                                double num10 = Math.Pow(10, Convert.ToDouble(2));
                                num5 = (Math.Ceiling(num9 * decimal.Parse(num10.ToString())) / decimal.Parse(num10.ToString()));
                                num7 = Math.Round(num5, 1, MidpointRounding.ToEven);
                                num5 = num7;
                                str = string.Concat("'1 : ", num5.ToString());
                            }
                            catch
                            {
                                str = string.Concat("'0 : ", num6.ToString());
                            }
                            oSheet.Cells[row, num1++] = str;
                        }
                    }
                    if (this.cboxLeads.Text == "Approvals M2 (Salvage)")
                    {
                        for (int m = this.dtFrom.Value.Year; m < this.dtpTo.Value.Year + 1; m++)
                        {
                            DateTime dateTime3 = Convert.ToDateTime(string.Concat(m.ToString(), "-", i.ToString(), "-01"));
                            double sumOfMetres = RaldeVikCache.getCache().connect.getSumOfMetres(new Qservice.Jobcard(), string.Concat("WHERE approval_date like '", dateTime3.ToString("yyyy-MM"), "%' AND deleted = 'no'"), 1);
                            oSheet.Cells[row, num1++] = sumOfMetres;
                        }
                    }
                    if (this.cboxLeads.Text == "Approvals M2 (Actual)")
                    {
                        for (int n = this.dtFrom.Value.Year; n < this.dtpTo.Value.Year + 1; n++)
                        {
                            DateTime dateTime4 = Convert.ToDateTime(string.Concat(n.ToString(), "-", i.ToString(), "-01"));
                            double num13 = RaldeVikCache.getCache().connect.getSumOfMetres(new Qservice.Jobcard(), string.Concat("WHERE approval_date like '", dateTime4.ToString("yyyy-MM"), "%' AND deleted = 'no'"), 1000);
                            oSheet.Cells[row, num1++] = num13;
                        }
                    }
                    if (this.cboxLeads.Text == "Completed M2")
                    {
                        for (int o = this.dtFrom.Value.Year; o < this.dtpTo.Value.Year + 1; o++)
                        {
                            DateTime dateTime5 = Convert.ToDateTime(string.Concat(o.ToString(), "-", i.ToString(), "-01"));
                            double sumOfMetres1 = RaldeVikCache.getCache().connect.getSumOfMetres(new Qservice.Jobcard(), string.Concat("WHERE completion_date like '", dateTime5.ToString("yyyy-MM"), "%' AND deleted = 'no'"), 1000);
                            oSheet.Cells[row, num1++] = sumOfMetres1;
                        }
                    }
                    if (this.cboxLeads.Text == "Turn Over")
                    {
                        for (int p = this.dtFrom.Value.Year; p < this.dtpTo.Value.Year + 1; p++)
                        {
                            DateTime dateTime6 = Convert.ToDateTime(string.Concat(p.ToString(), "-", i.ToString(), "-01"));
                            double num16 = RaldeVikCache.getCache().connect.getSumOfMetres(new Qservice.Jobcard(), string.Concat("WHERE completion_date like '", dateTime6.ToString("yyyy-MM"), "%' AND deleted = 'no'"), 0);
                            oSheet.Cells[row, num1++] = num16;
                        }
                    }
                    row++;
                }
            }
            else if (!this.cbMonthly.Checked)
            {
                oSheet.Cells[row++, 1] = "LEADS";
                int num18 = 2;
                for (int num19 = this.dtFrom.Value.Year; num19 < this.dtpTo.Value.Year + 1; num19++)
                {
                    int countOforders2 = RaldeVikCache.getCache().connect.getCountOforders(new Qservice.Leads(), string.Concat("WHERE loaded_date like '", num19.ToString(), "%' AND non_lead = 0 AND deleted = 'no'"));
                    oSheet.Cells[row - 1, num18++] = string.Concat("'", countOforders2.ToString());
                }
                oSheet.Cells[row++, 1] = "NUMBER OF SALES";
                int num21 = 2;
                for (int num22 = this.dtFrom.Value.Year; num22 < this.dtpTo.Value.Year + 1; num22++)
                {
                    int num23 = RaldeVikCache.getCache().connect.getCountOforders(new Qservice.Jobcard(), string.Concat("WHERE created like '", num22.ToString(), "%' AND deleted = 'no'"));
                    oSheet.Cells[row - 1, num21++] = string.Concat("'", num23.ToString());
                }
                oSheet.Cells[row++, 1] = "CLOSING RATIO";
                int num25 = 2;
                for (int num26 = this.dtFrom.Value.Year; num26 < this.dtpTo.Value.Year + 1; num26++)
                {
                    decimal num27;
                    int num28 = RaldeVikCache.getCache().connect.getCountOforders(new Qservice.Leads(), string.Concat("WHERE loaded_date like '", num26.ToString(), "%' AND non_lead = 0 AND deleted = 'no'"));
                    int num29 = RaldeVikCache.getCache().connect.getCountOforders(new Qservice.Jobcard(), string.Concat("WHERE created like '", num26.ToString(), "%' AND deleted = 'no'"));
                    string str1 = "0:0";
                    decimal num30 = new decimal();
                    try
                    {
                        decimal num31 = num28;
                        num31 /= num29;
                        decimal num32 = Math.Round((decimal)Convert.ToDouble(num31), 3, MidpointRounding.AwayFromZero);
                        double num33 = Math.Pow(10, Convert.ToDouble(2));
                        num27 = (Math.Ceiling(num32 * decimal.Parse(num33.ToString())) / decimal.Parse(num33.ToString()));
                        num30 = Math.Round(num27, 1, MidpointRounding.ToEven);
                        num27 = num30;
                        str1 = string.Concat("'1 : ", num27.ToString());
                    }
                    catch
                    {
                        str1 = string.Concat("'0 : ", num28.ToString());
                    }
                    oSheet.Cells[row - 1, num25++] = str1;
                }
                oSheet.Cells[row++, 1] = "APPROVAL M2 (SALVAGE)";
                int num36 = 2;
                for (int num37 = this.dtFrom.Value.Year; num37 < this.dtpTo.Value.Year + 1; num37++)
                {
                    double sumOfMetres2 = RaldeVikCache.getCache().connect.getSumOfMetres(new Qservice.Jobcard(), string.Concat("WHERE approval_date like '", num37.ToString(), "%' AND deleted = 'no'"), 1);
                    oSheet.Cells[row - 1, num36++] = string.Concat("'", sumOfMetres2.ToString());
                }
                oSheet.Cells[row++, 1] = "APPORVALS M2 (ACTUAL)";
                int num39 = 2;
                for (int num40 = this.dtFrom.Value.Year; num40 < this.dtpTo.Value.Year + 1; num40++)
                {
                    double num41 = RaldeVikCache.getCache().connect.getSumOfMetres(new Qservice.Jobcard(), string.Concat("WHERE approval_date like '", num40.ToString(), "%' AND deleted = 'no'"), 1000);
                    oSheet.Cells[row - 1, num39++] = string.Concat("'", num41.ToString());
                }
                oSheet.Cells[row++, 1] = "COMPLETED M2";
                int num43 = 2;
                for (int num44 = this.dtFrom.Value.Year; num44 < this.dtpTo.Value.Year + 1; num44++)
                {
                    double sumOfMetres3 = RaldeVikCache.getCache().connect.getSumOfMetres(new Qservice.Jobcard(), string.Concat("WHERE completion_date like '", num44.ToString(), "%' AND deleted = 'no'"), 1000);
                    oSheet.Cells[row - 1, num43++] = string.Concat("'", sumOfMetres3.ToString());
                }
                oSheet.Cells[row++, 1] = "TURN OVER";
                int num46 = 2;
                for (int num47 = this.dtFrom.Value.Year; num47 < this.dtpTo.Value.Year + 1; num47++)
                {
                    double sumOfMetres4 = RaldeVikCache.getCache().connect.getSumOfMetres(new Qservice.Jobcard(), string.Concat("WHERE completion_date like '", num47.ToString(), "%' AND deleted = 'no'"), 0);
                    oSheet.Cells[row - 1, num46++] = string.Concat("'", sumOfMetres4.ToString());
                }
                row++;
                row++;
            }
            else
            {
                DateTime year = this.dtFrom.Value;
                int num49 = 0;
                for (int mc = 0, i = year.Month; mc < (this.dtpTo.Value.Month - year.Month + 12) % 12 + 1; mc++, i = i % 12 + 1)
                {
                    if (num49 > 0)
                    {
                        oSheet.Cells[row + 1, 1] = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(i);
                        row = this.printHeadings(oSheet, row, false);
                        row++;
                    }
                    else
                    {
                        oSheet.Cells[row - 1, 1] = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(i);
                    }
                    num49++;
                    int num50 = 1;
                    oSheet.Cells[row++, num50] = "LEADS";
                    int num52 = 2;
                    for (int year1 = this.dtFrom.Value.Year; year1 < this.dtpTo.Value.Year + 1; year1++)
                    {
                        DateTime dateTime7 = Convert.ToDateTime(string.Concat(year1.ToString(), "-", i.ToString(), "-01"));
                        int num53 = RaldeVikCache.getCache().connect.getCountOforders(new Qservice.Leads(), string.Concat("WHERE loaded_date like '", dateTime7.ToString("yyyy-MM"), "%' AND non_lead = 0 AND deleted = 'no'"));
                        oSheet.Cells[row - 1, num52++] = string.Concat("'", num53.ToString());
                    }
                    oSheet.Cells[row++, num50] = "NUMBER OF SALES";
                    num52 = 2;
                    for (int j = this.dtFrom.Value.Year; j < this.dtpTo.Value.Year + 1; j++)
                    {
                        DateTime dateTime8 = Convert.ToDateTime(string.Concat(j.ToString(), "-", i.ToString(), "-01"));
                        int num55 = RaldeVikCache.getCache().connect.getCountOforders(new Qservice.Jobcard(), string.Concat("WHERE created like '", dateTime8.ToString("yyyyMM"), "%' AND deleted = 'no'"));
                        oSheet.Cells[row - 1, num52++] = string.Concat("'", num55.ToString());
                    }
                    oSheet.Cells[row++, num50] = "CLOSING RATIO";
                    num52 = 2;
                    for (int k = this.dtFrom.Value.Year; k < this.dtpTo.Value.Year + 1; k++)
                    {
                        decimal num57;
                        DateTime dateTime9 = Convert.ToDateTime(string.Concat(k.ToString(), "-", i.ToString(), "-01"));
                        int num58 = RaldeVikCache.getCache().connect.getCountOforders(new Qservice.Leads(), string.Concat("WHERE loaded_date like '", dateTime9.ToString("yyyy-MM"), "%' AND non_lead = 0 AND deleted = 'no'"));
                        int countOforders3 = RaldeVikCache.getCache().connect.getCountOforders(new Qservice.Jobcard(), string.Concat("WHERE created like '", dateTime9.ToString("yyyyMM"), "%' AND deleted = 'no'"));
                        string str2 = "0:0";
                        decimal num59 = new decimal();
                        try
                        {
                            decimal num60 = num58;
                            num60 /= countOforders3;
                            decimal num61 = Math.Round((decimal)Convert.ToDouble(num60), 3, MidpointRounding.AwayFromZero);
                            double num62 = Math.Pow(10, Convert.ToDouble(2));
                            num57 = (Math.Ceiling(num61 * decimal.Parse(num62.ToString())) / decimal.Parse(num62.ToString()));
                            num59 = Math.Round(num57, 1, MidpointRounding.ToEven);
                            num57 = num59;
                            str2 = string.Concat("'1 : ", num57.ToString());
                        }
                        catch
                        {
                            str2 = string.Concat("'0 : ", num58.ToString());
                        }
                        oSheet.Cells[row - 1, num52++] = str2;
                    }
                    oSheet.Cells[row++, num50] = "APPROVAL M2 (SALVAGE)";
                    num52 = 2;
                    for (int l = this.dtFrom.Value.Year; l < this.dtpTo.Value.Year + 1; l++)
                    {
                        DateTime dateTime10 = Convert.ToDateTime(string.Concat(l.ToString(), "-", i.ToString(), "-01"));
                        double sumOfMetres5 = RaldeVikCache.getCache().connect.getSumOfMetres(new Qservice.Jobcard(), string.Concat("WHERE approval_date like '", dateTime10.ToString("yyyy-MM"), "%' AND deleted = 'no'"), 1);
                        oSheet.Cells[row - 1, num52++] = string.Concat("'", sumOfMetres5.ToString());
                    }
                    oSheet.Cells[row++, num50] = "APPORVALS M2 (ACTUAL)";
                    num52 = 2;
                    for (int m = this.dtFrom.Value.Year; m < this.dtpTo.Value.Year + 1; m++)
                    {
                        DateTime dateTime11 = Convert.ToDateTime(string.Concat(m.ToString(), "-", i.ToString(), "-01"));
                        double num65 = RaldeVikCache.getCache().connect.getSumOfMetres(new Qservice.Jobcard(), string.Concat("WHERE approval_date like '", dateTime11.ToString("yyyy-MM"), "%' AND deleted = 'no'"), 1000);
                        oSheet.Cells[row - 1, num52++] = string.Concat("'", num65.ToString());
                    }
                    oSheet.Cells[row++, num50] = "COMPLETED M2";
                    num52 = 2;
                    for (int n = this.dtFrom.Value.Year; n < this.dtpTo.Value.Year + 1; n++)
                    {
                        DateTime dateTime12 = Convert.ToDateTime(string.Concat(n.ToString(), "-", i.ToString(), "-01"));
                        double sumOfMetres6 = RaldeVikCache.getCache().connect.getSumOfMetres(new Qservice.Jobcard(), string.Concat("WHERE completion_date like '", dateTime12.ToString("yyyy-MM"), "%' AND deleted = 'no'"), 1000);
                        oSheet.Cells[row - 1, num52++] = string.Concat("'", sumOfMetres6.ToString());
                    }
                    oSheet.Cells[row++, num50] = "TURN OVER";
                    num52 = 2;
                    for (int o = this.dtFrom.Value.Year; o < this.dtpTo.Value.Year + 1; o++)
                    {
                        DateTime dateTime13 = Convert.ToDateTime(string.Concat(o.ToString(), "-", i.ToString(), "-01"));
                        double sumOfMetres7 = RaldeVikCache.getCache().connect.getSumOfMetres(new Qservice.Jobcard(), string.Concat("WHERE completion_date like '", dateTime13.ToString("yyyy-MM"), "%' AND deleted = 'no'"), 0);
                        oSheet.Cells[row - 1, num52++] = string.Concat("'", sumOfMetres7.ToString());
                    }
                    row++;
                    row++;
                }
            }
            return row;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.button1 = new Button();
            this.button2 = new Button();
            this.dtFrom = new DateTimePicker();
            this.dtpTo = new DateTimePicker();
            this.label2 = new Label();
            this.label1 = new Label();
            this.cbMonthly = new CheckBox();
            this.cboxLeads = new ComboBox();
            this.cbtype = new CheckBox();
            this.SuspendLayout();
            this.button1.Location = new System.Drawing.Point(173, 129);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(85, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "Cancel";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.Location = new System.Drawing.Point(82, 129);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(85, 23);
            this.button2.TabIndex = 0;
            this.button2.Text = "Report";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            this.dtFrom.Location = new System.Drawing.Point(51, 9);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Size = new System.Drawing.Size(207, 20);
            this.dtFrom.TabIndex = 1;
            this.dtpTo.Location = new System.Drawing.Point(51, 35);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(207, 20);
            this.dtpTo.TabIndex = 1;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 13);
            this.label2.TabIndex = 19;
            this.label2.Text = "To:";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 13);
            this.label1.TabIndex = 18;
            this.label1.Text = "From:";
            this.cbMonthly.AutoSize = true;
            this.cbMonthly.Location = new System.Drawing.Point(51, 61);
            this.cbMonthly.Name = "cbMonthly";
            this.cbMonthly.Size = new System.Drawing.Size(63, 17);
            this.cbMonthly.TabIndex = 20;
            this.cbMonthly.Text = "Monthly";
            this.cbMonthly.UseVisualStyleBackColor = true;
            this.cboxLeads.FormattingEnabled = true;
            this.cboxLeads.Items.AddRange(new object[] { "Leads", "Number of Sales", "Closing Ratio", "Approvals M2 (Salvage)", "Approvals M2 (Actual)", "Completed M2", "Turn Over" });
            this.cboxLeads.Location = new System.Drawing.Point(137, 85);
            this.cboxLeads.Name = "cboxLeads";
            this.cboxLeads.Size = new System.Drawing.Size(121, 21);
            this.cboxLeads.TabIndex = 21;
            this.cbtype.AutoSize = true;
            this.cbtype.Location = new System.Drawing.Point(51, 87);
            this.cbtype.Name = "cbtype";
            this.cbtype.Size = new System.Drawing.Size(80, 17);
            this.cbtype.TabIndex = 22;
            this.cbtype.Text = "Monthly by:";
            this.cbtype.UseVisualStyleBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(274, 177);
            this.Controls.Add(this.cbtype);
            this.Controls.Add(this.cboxLeads);
            this.Controls.Add(this.cbMonthly);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtpTo);
            this.Controls.Add(this.dtFrom);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "HistoryReport";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "HistoryReport";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
