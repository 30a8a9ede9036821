/*
 * Builds a sales rep's commission statement as an Excel worksheet through Office interop, then
 * either exports it to PDF or offers it for viewing. The constructor fills the combo box with
 * employees. The View button resets the running totals and calls createReport2, which runs
 * printHeadings2, printBody2 and printFooter2 in that order; each takes and returns the next free
 * worksheet row. printBody2 accumulates Total, TotalCom and TotalAdv and sets saveReport, and both
 * createReport2 and printFooter2 read these fields afterwards, so the body must run before the
 * footer. createReport, with printHeadings, printBody and printFooter, builds a simpler per-job
 * listing and exports it the same way.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using RaldeVik.Cache;
using RaldeVik.Qservice;
using MySql.Data.MySqlClient;
using Excel = Microsoft.Office.Interop.Excel;

namespace RaldeVik.Orders
{
	/// <summary>
	/// Monthly invoice report for a sales rep.
	/// </summary>
	public class InvoiceSalesRep : Form
	{
		private Button button2;
		private Button button1;
		private ComboBox comboBox1;
		private Label label1;
		private Panel panel1;
		/// <summary>
		/// Running commission total filled by the body methods and read by the footers.
		/// button1_Click resets it before each run, and printFooter also zeroes it after writing
		/// it.
		/// </summary>
		private double Total = 0.00;
		/// <summary>
		/// Subtracted from Total in printFooter2 to give the net commission; button1_Click sets it
		/// to zero before each run.
		/// </summary>
		private double TotalDeductions = 0.00;
		/// <summary>
		/// Sum of each jobcard's commission written by printBody2, net of petrol in the uninvoiced
		/// branch; it is printed in the totals row under COMM.
		/// </summary>
		public double TotalCom = 0.00;
		/// <summary>
		/// Sum of jc.advanced over the listed jobcards; printFooter2 subtracts it from Total to get
		/// the net commission.
		/// </summary>
		public double TotalAdv = 0.00;
		private double salesRepTotal = 0;
		private double petrolAmount = 0;
		/// <summary>
		/// Set true by printBody2 only when the rep has at least one uninvoiced jobcard. In
		/// createReport2 it chooses between PDF export and the view prompt; in printFooter2 it
		/// decides whether the petrol note is written.
		/// </summary>
		private bool saveReport = false;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;
		
		/// <summary>
		/// InitializeComponent must run first so that comboBox1 exists before items are added to
		/// it.
		/// </summary>
		public InvoiceSalesRep()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// printBody2 and printFooter2 cast the selected entry to ComboBoxItem. They use its
			// text to match jobcard allocated_to and its id to match the advance employee.
			this.comboBox1.Items.AddRange(RaldeVikCache.getCache().RaldeVikWrapper.getAllEmployeesCB());
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InvoiceSalesRep));
			this.button2 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// button2
			// 
			this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button2.Location = new System.Drawing.Point(334, 36);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(75, 23);
			this.button2.TabIndex = 9;
			this.button2.Text = "Close";
			this.button2.UseVisualStyleBackColor = true;
			// 
			// button1
			// 
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button1.Location = new System.Drawing.Point(253, 36);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 8;
			this.button1.Text = "View";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// comboBox1
			// 
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Location = new System.Drawing.Point(154, 9);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(255, 21);
			this.comboBox1.TabIndex = 7;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(63, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(86, 13);
			this.label1.TabIndex = 6;
			this.label1.Text = "Select sales rep:";
			// 
			// panel1
			// 
			this.panel1.BackgroundImage = RaldeVik.Properties.Resources.invoice;
			this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.panel1.Location = new System.Drawing.Point(12, 12);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(34, 30);
			this.panel1.TabIndex = 5;
			// 
			// InvoiceSalesRep
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.button2;
			this.ClientSize = new System.Drawing.Size(422, 77);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.comboBox1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "InvoiceSalesRep";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Print Sales Rep";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Returns null for null input, which C# string concatenation then turns into an empty
		/// string in the query. Otherwise the name is escaped with MySqlHelper, so a rep name
		/// containing a quote stays inside the single-quoted allocated_to literal.
		/// </summary>
		private static string escapeSql(string value)
		{
			if(value == null)
				return null;
			return MySqlHelper.EscapeString(value);
		}

		/// <summary>
		/// The totals and saveReport live on the form and persist between clicks. Without this
		/// reset, a second View would add to the previous run's sums and could export using the
		/// previous rep's saveReport state.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			saveReport = false;
			TotalCom = 0.00;
			TotalAdv = 0.00;
			Total = 0.00;
			TotalDeductions = 0.00;
			TotalAdv = 0.00;
			this.createReport2();
		}

		/// <summary>
		/// Writes the per-job listing, adds the logo if the file exists, autofits, locks the sheet,
		/// then exports it to a dated PDF in the rep's folder and opens it.
		/// </summary>
		private void createReport()
		{
			Excel.Application oXL;
			Excel._Workbook oWB;
			Excel._Worksheet oSheet;
			//Start Excel and get Application object.
			oXL = new Excel.Application();
			// Get a new workbook.
			oWB = (Excel._Workbook)(oXL.Workbooks.Add(Missing.Value));
			oSheet = (Excel._Worksheet)oWB.ActiveSheet;

			// Row numbers are 1-based, as in Excel Cells, and each print method returns the next
			// row to write.
			int row = 1;

			row = this.printHeadings(oSheet, row);
			row = this.printBody(oSheet, row);
			this.printFooter(oSheet, row);
			oXL.Visible = false;
			oXL.UserControl =true;
			try
			{
				Bitmap outputBitmap = new Bitmap(RaldeVik.Properties.Resources.Logo);
				// The picture is added only when Logo.jpg exists under FileLocations plus
				// subDirectory. Any failure here is swallowed, so the report continues without a
				// logo.
				if(File.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + RaldeVikCache.getCache().RaldeVikWrapper.subDirectory+"\\Logo.jpg"))
				{
					oSheet.Shapes.AddPicture(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations+RaldeVikCache.getCache().RaldeVikWrapper.subDirectory+"\\Logo.jpg", Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, 5, 5, 180, 60);
				}
			}
			catch
			{
			}
			// Autofits columns 1 to 100 (A to CV) after all values are written, so the widths
			// reflect the final content.
			oSheet.get_Range(oSheet.Cells[1,1],oSheet.Cells[100,100]).EntireColumn.AutoFit();
			oSheet.Protect("SHEET_PROTECTION_PASSWORD", oSheet.ProtectDrawingObjects, true, oSheet.ProtectScenarios, true, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
			try
			{
				// Creates the salesRepInvoices folder first and then a subfolder named after the
				// combo text, so the export target exists.
				if(!Directory.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations+@"salesRepInvoices\"))
				{
					Directory.CreateDirectory(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations+@"salesRepInvoices");
				}
				if(!Directory.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations+@"salesRepInvoices\"+this.comboBox1.Text))
				{
					Directory.CreateDirectory(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations+@"salesRepInvoices\"+this.comboBox1.Text);
				}
				// The file name carries only yyyyMMdd, so a second export by the same rep on the
				// same day targets the same name. Process.Start below opens this same path with
				// .pdf appended.
				oWB.ExportAsFixedFormat(Excel.XlFixedFormatType.xlTypePDF, RaldeVikCache.getCache().RaldeVikWrapper.FileLocations+@"salesRepInvoices\"+this.comboBox1.Text+@"//MonthlyInvoice"+DateTime.Now.ToString("yyyyMMdd"), Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
				// Closes without saving and quits Excel before opening the PDF. Any exception in
				// this block is swallowed, so a failed export shows nothing.
				oWB.Close(false, Type.Missing, Type.Missing);
				oXL.Quit();
				Process.Start(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations+@"salesRepInvoices\"+this.comboBox1.Text+@"//MonthlyInvoice"+DateTime.Now.ToString("yyyyMMdd")+".pdf");
			}
			catch
			{
			}
		}

		/// <summary>
		/// Trace with row 1 on entry: the title merged and centred across E:J goes on row 2, the
		/// italic franchise name on row 3 and the date on row 4. A bold box is drawn around A1:J5,
		/// then row 7 gets a bordered strip and is returned.
		/// </summary>
		private int printHeadings(Excel._Worksheet oSheet, int row) 
		{
			row++;
			int i = 1;
			oSheet.get_Range(oSheet.Cells[row, 5],oSheet.Cells[row, 10]).MergeCells = true;
			oSheet.get_Range(oSheet.Cells[row, 5],oSheet.Cells[row, 10]).HorizontalAlignment = Excel.Constants.xlCenter;
			oSheet.Cells[row, 5] = "Monthly Invoice "+this.comboBox1.Text; 
			row++;
			oSheet.get_Range(oSheet.Cells[row, 5],oSheet.Cells[row, 10]).MergeCells = true;
			oSheet.get_Range(oSheet.Cells[row, 5],oSheet.Cells[row, 10]).HorizontalAlignment = Excel.Constants.xlCenter;
			oSheet.get_Range(oSheet.Cells[row, 5],oSheet.Cells[row, 10]).Font.Italic = true;
			oSheet.Cells[row, 5] = RaldeVikCache.getCache().RaldeVikWrapper.FranchiseName;
			row++;
			oSheet.Cells[row, 7] = "Date: "; 
			oSheet.Cells[row, 8] = DateTime.Today.ToShortDateString(); 
			row++;
			// The box always starts at A1 and ends at the row after the date, so it also encloses
			// the blank first row.
			Microsoft.Office.Interop.Excel.Range range = oSheet.get_Range(oSheet.Cells[1, 1],oSheet.Cells[row, 10]);
			range.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, 1);
			range.Font.Bold = true;
			row++;
			row++;
			int j = i;
			Microsoft.Office.Interop.Excel.Range range1 = oSheet.get_Range(oSheet.Cells[row, j], oSheet.Cells[row, 10]);
			range1.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, 1);
			// The range runs from the current row back up to row 1 across A:J, so the autofit
			// covers every heading column.
			oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[1, 10]).EntireColumn.AutoFit();
			range1.Font.Bold = true;
			range1.Select();
			range1.HorizontalAlignment = Excel.Constants.xlLeft; 
			
			range1.Borders.Weight=Excel.XlBorderWeight.xlThin; 
			range1.Borders.LineStyle = Microsoft.Office.Interop.Excel.Constants.xlContinuous; 
			range1.Cells.EntireColumn.AutoFit(); 
			// i drops from 1 to 0 and is reset to 1, and j is 1, so the range below is the single
			// cell A7, which gets a medium bottom border.
			i--;
			oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[1, 10]).EntireColumn.AutoFit();
			if(i==0)
				i=1;
			range1 = oSheet.get_Range(oSheet.Cells[row, j++], oSheet.Cells[row, i]);
			range1.Font.Bold = true;
			range1.Font.Bold = true; 
			range1.Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlContinuous; 
			range1.Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlMedium; 
			
			return row;
		}

		/// <summary>
		/// For each jobcard that is not deleted, not yet rep-invoiced and allocated to the selected
		/// rep, this loads its non-deleted jobs and writes region+id with a rand amount per
		/// qualifying job. It then writes one more row per jobcard for over_quote_com.
		/// </summary>
		private int printBody(Excel._Worksheet oSheet, int row) 
		{
			row++;
			// The cast throws if the selected entry is not a ComboBoxItem. SelectedItem is null
			// when nothing is picked (for example, when only text was typed), and the body is then
			// left empty.
			ComboBoxItem item =	(ComboBoxItem)comboBox1.SelectedItem;
			if(item != null)
			{
				ArrayList jobcards = RaldeVikCache.getCache().connect.retrieveAll(new Jobcard(), "WHERE deleted = 'no' AND sales_rep_invoiced = 0 AND allocated_to = '"+escapeSql(item.text)+"'");
				if(jobcards.Count > 0)
				{
					foreach(Jobcard jc in jobcards)
					{
					ArrayList cardJobs = RaldeVikCache.getCache().connect.retrieveAll(new Jobs(), "WHERE `order` = '"+jc.id.ToString()+"' AND deleted = 'no'");
					foreach(Jobs j in cardJobs)
					{

						// The first petrol job on a jobcard whose petrol is unpaid writes its
						// commission, then marks the jobcard petrol_paid and saves it to the
						// database at once. Any later petrol jobs on the same card fail both
						// branches and write nothing.
						if(j.petrol_amount > 0 && jc.petrol_paid == 0)
						{
							oSheet.Cells[row, 1] = RaldeVikCache.getCache().RaldeVikWrapper.glob.region+jc.id.ToString();
							oSheet.Cells[row, 2] = "R"+j.rands_commission.ToString();
							Total = Total + j.rands_commission;
							row++;
							jc.petrol_paid = 1;
							RaldeVikCache.getCache().connect.save(jc);
							
						}
						else if(j.petrol_amount == 0 && j.rands_commission > 0)
						{
							oSheet.Cells[row, 1] = RaldeVikCache.getCache().RaldeVikWrapper.glob.region+jc.id.ToString();
							oSheet.Cells[row, 2] = "R"+j.rands_commission.ToString();
							Total = Total + j.rands_commission;
							row++;
						}
						if(j.rands_over > 0 && j.discount > 0 && jc.extra_approved == 1)
						{
							oSheet.Cells[row, 1] = RaldeVikCache.getCache().RaldeVikWrapper.glob.region+jc.id.ToString();
							// Floor of a third of rands_over: 100 gives R33. This row is written
							// but is not added to Total.
							oSheet.Cells[row, 2] = "R"+Math.Floor(j.rands_over/3);
							row++;
						}
					}
					oSheet.Cells[row, 1] = RaldeVikCache.getCache().RaldeVikWrapper.glob.region+jc.id.ToString();
					oSheet.Cells[row, 2] = "R"+jc.over_quote_com.ToString();
					// One row per jobcard for the over-quote commission, added to Total even when
					// it is zero.
					Total = Total + jc.over_quote_com;
					row++;
					}
				}
			}
			return row;
		}

		/// <summary>
		/// Writes Total one row below the body with a double bottom border, then zeroes Total.
		/// </summary>
		private void printFooter(Excel._Worksheet oSheet, int row) 
		{
			row++;
			oSheet.Cells[row, 1] = "TOTAL:";
			oSheet.Cells[row, 2] = "R"+this.Total.ToString();
			this.Total = 0;
			((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row,2]).Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlDouble; 
			((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row,2]).Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlThin; 
			((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row,1]).Font.Bold = true;
		}

		/// <summary>
		/// Builds the statement. When uninvoiced jobcards exist it exports a timestamped PDF;
		/// otherwise it shows a preview of incomplete jobcards only if the user asks for it.
		/// </summary>
		private void createReport2()
		{
			Microsoft.Office.Interop.Excel.Application oXL;
			Microsoft.Office.Interop.Excel._Workbook oWB;
			Microsoft.Office.Interop.Excel._Worksheet oSheet;
			//Start Excel and get Application object.
			oXL = new Microsoft.Office.Interop.Excel.Application();
			// Get a new workbook.
			oWB = (Microsoft.Office.Interop.Excel._Workbook)(oXL.Workbooks.Add(Missing.Value));
			oSheet = (Microsoft.Office.Interop.Excel._Worksheet)oWB.ActiveSheet;
			// Turning Zoom off lets FitToPagesWide apply, so printing fits one page wide. Page
			// setup errors are ignored so that building the sheet continues.
			try{	
				oSheet.PageSetup.Zoom = false;	
				oSheet.PageSetup.FitToPagesWide = 1;	
			}		
			catch(Exception ex)	
			{	
			}
			int row = 1;

			row = this.printHeadings2(oSheet, row);
			row = this.printBody2(oSheet, row);
			this.printFooter2(oSheet, row);
			oXL.Visible = false;
			oXL.UserControl = true;
			// A false value means printBody2 found no uninvoiced jobcards and listed incomplete
			// ones instead. Choosing No closes the workbook without saving; choosing Yes leaves
			// Excel open and visible with the locked sheet.
			if(saveReport == false)
			{
				if(MessageBox.Show("There are no outstanding payments for sales rep. Would you like to view Excel report?", "No payments outstanding", MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.No))
				{
					oWB.Close(false, Type.Missing, Type.Missing);
					oXL.Quit();
				}
				else
				{
					try
					{
						Bitmap outputBitmap = new Bitmap(RaldeVik.Properties.Resources.Logo);
						if(File.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + RaldeVikCache.getCache().RaldeVikWrapper.subDirectory+"\\Logo.jpg"))
						{
							oSheet.Shapes.AddPicture(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations+RaldeVikCache.getCache().RaldeVikWrapper.subDirectory+"\\Logo.jpg", Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, 5, 5, 180, 60);
						}
					}
					catch
					{
					}
					oXL.Visible = true;
					oSheet.get_Range(oSheet.Cells[1,1],oSheet.Cells[100,100]).EntireColumn.AutoFit();
					oSheet.Protect("SHEET_PROTECTION_PASSWORD", oSheet.ProtectDrawingObjects, true, oSheet.ProtectScenarios, true, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
					
				}
			}
			else
			{
			// Export path: logo, autofit and lock first, because the PDF captures the sheet as it
			// stands at export time.
			try
			{
				Bitmap outputBitmap = new Bitmap(RaldeVik.Properties.Resources.Logo);
				if(File.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + RaldeVikCache.getCache().RaldeVikWrapper.subDirectory+"\\Logo.jpg"))
				{
					oSheet.Shapes.AddPicture(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations+RaldeVikCache.getCache().RaldeVikWrapper.subDirectory+"\\Logo.jpg", Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, 5, 5, 180, 60);
				}
			}
			catch
			{
			}
			oSheet.get_Range(oSheet.Cells[1,1],oSheet.Cells[100,100]).EntireColumn.AutoFit();
			oSheet.Protect("SHEET_PROTECTION_PASSWORD", oSheet.ProtectDrawingObjects, true, oSheet.ProtectScenarios, true, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
				try
				{
					if(!Directory.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations+@"salesRepInvoices\"))
					{
						Directory.CreateDirectory(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations+@"salesRepInvoices");
					}
					if(!Directory.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations+@"salesRepInvoices\"+DateTime.Now.ToString("yyyyMMddHHmm")))
					{
						Directory.CreateDirectory(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations+@"salesRepInvoices\"+this.comboBox1.Text);
					}
					// The yyyyMMddHHmm suffix gives each minute its own file name, so two exports
					// for one rep in the same minute share a name.
					oWB.ExportAsFixedFormat(Excel.XlFixedFormatType.xlTypePDF, RaldeVikCache.getCache().RaldeVikWrapper.FileLocations+@"salesRepInvoices\"+this.comboBox1.Text+@"//Monthly invoice "+DateTime.Now.ToString("yyyyMMddHHmm"), Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
					oWB.Close(false, Type.Missing, Type.Missing);
					oXL.Quit();
					Process.Start(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations+@"salesRepInvoices\"+this.comboBox1.Text+@"//Monthly invoice "+DateTime.Now.ToString("yyyyMMddHHmm")+".pdf");
				}
				catch(Exception ee)
				{
					// On any failure during folder creation, export or opening, Excel is made
					// visible so the user still sees the unsaved sheet.
					oXL.Visible = true;
				}
			}
		}

		/// <summary>
		/// Trace with row 1 on entry: the title merged over C:D goes on row 2, the franchise name
		/// and location on row 3 and the date on row 4. A bold box is drawn around A1:D5, and 7 is
		/// returned, leaving row 6 blank.
		/// </summary>
		private int printHeadings2(Excel._Worksheet oSheet, int row) 
		{
			row++;
			oSheet.get_Range(oSheet.Cells[row, 3],oSheet.Cells[row, 4]).MergeCells = true;
			oSheet.Cells[row, 3] = "Monthly Sales Rep: "+this.comboBox1.Text; 
			row++;
			oSheet.get_Range(oSheet.Cells[row, 3],oSheet.Cells[row, 4]).MergeCells = true;
			oSheet.get_Range(oSheet.Cells[row, 3],oSheet.Cells[row, 4]).Font.Italic = true;
			oSheet.Cells[row, 3] = RaldeVikCache.getCache().RaldeVikWrapper.FranchiseName+" "+RaldeVikCache.getCache().RaldeVikWrapper.location;
			row++;
			oSheet.Cells[row, 3] = "Date: "; 
			oSheet.Cells[row, 4] = DateTime.Today.ToShortDateString(); 
			row++;
			Microsoft.Office.Interop.Excel.Range range = oSheet.get_Range(oSheet.Cells[1, 1],oSheet.Cells[row, 4]);
			range.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, 1);
			range.Font.Bold = true;
			row++;
			row++;
			
			return row;
		}

		/// <summary>
		/// Writes the column header on the given row, with data from the next row down. Example:
		/// total_com 500 with job petrol 120 and 30 shows COMM R350, adds 350 to Total and
		/// TotalCom, and adds the card's advanced amount to TotalAdv.
		/// </summary>
		private int printBody2(Excel._Worksheet oSheet, int row) 
		{
			oSheet.Cells[row, 1] = "ORDER#";
			oSheet.Cells[row, 2] = "CLIENT";
			oSheet.Cells[row, 3] = "COMM";
			oSheet.Cells[row, 4] = "ADVANCE";
			Microsoft.Office.Interop.Excel.Range range = oSheet.get_Range(oSheet.Cells[row, 1],oSheet.Cells[row, 4]);
			range.Select();
			range.HorizontalAlignment = Excel.Constants.xlLeft; 
			
			range.Borders.Weight=Excel.XlBorderWeight.xlThin; 
			range.Borders.LineStyle = Microsoft.Office.Interop.Excel.Constants.xlContinuous; 
			range.Cells.EntireColumn.AutoFit(); 
			row++;
			int startRow = row;
			ComboBoxItem item =	(ComboBoxItem)comboBox1.SelectedItem;
			if(item != null)
			{
				ArrayList jobcards = RaldeVikCache.getCache().connect.retrieveAll(new Jobcard(), "WHERE deleted = 'no' AND sales_rep_invoiced = 0 AND allocated_to = '"+escapeSql(item.text)+"'");
				if(jobcards.Count > 0)
				{
					// Set before the loop, so any non-empty result marks the report for export.
					saveReport = true;
					foreach(Jobcard jc in jobcards)
					{
						ArrayList cardJobs = RaldeVikCache.getCache().connect.retrieveAll(new Jobs(), "WHERE `order` = '"+jc.id.ToString()+"' AND deleted = 'no'");
						double petrol = 0;
						foreach(Jobs j in cardJobs)
						{
							petrol = petrol + j.petrol_amount;
						}
						// Petrol is the sum over all non-deleted jobs of the card, and it is
						// subtracted once from the card's total_com.
						this.Total = this.Total + jc.total_com - petrol;
						oSheet.Cells[row, 1] = RaldeVikCache.getCache().RaldeVikWrapper.glob.region+jc.id.ToString();
						oSheet.Cells[row, 2] = jc.title+", "+jc.first_names+", "+jc.surname;
						oSheet.Cells[row, 3] = "R"+RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((jc.total_com-petrol).ToString());
						oSheet.Cells[row, 4] = "R"+RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((jc.advanced).ToString());
						this.TotalAdv = this.TotalAdv + jc.advanced;
						this.TotalCom = TotalCom + jc.total_com-petrol;
						row++;
					}
				}
				else
				{
					// Fallback when nothing is uninvoiced: every incomplete jobcard of the rep,
					// whatever its invoiced flag, is listed with commission including petrol, and
					// saveReport stays false.
					jobcards = RaldeVikCache.getCache().connect.retrieveAll(new Jobcard(), "WHERE deleted = 'no' AND allocated_to = '"+escapeSql(item.text)+"' AND complete = 0");
					if(jobcards.Count > 0)
					{
						foreach(Jobcard jc in jobcards)
						{
							oSheet.Cells[row, 1] = RaldeVikCache.getCache().RaldeVikWrapper.glob.region+jc.id.ToString();
							oSheet.Cells[row, 2] = jc.title+", "+jc.first_names+", "+jc.surname;
							oSheet.Cells[row, 3] = "R"+RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(jc.total_com.ToString());
							oSheet.Cells[row, 4] = "R"+RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(jc.advanced.ToString());
							this.TotalAdv = this.TotalAdv + jc.advanced;
							this.TotalCom = TotalCom + jc.total_com;
							this.Total = this.Total + jc.total_com;
							row++;
						}
					}
				}
			}
			
			// The totals row follows the last data row, or sits directly under the header with
			// zeros when nothing was listed.
			oSheet.Cells[row, 3] = "R"+RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(this.TotalCom.ToString());
			oSheet.Cells[row, 4] = "R"+RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(this.TotalAdv.ToString());
			range = oSheet.get_Range(oSheet.Cells[row, 1],oSheet.Cells[row, 4]);
			range.Select();
			range.Font.Bold = true; 
			row++;

			// row has already moved past the totals row, so the bordered block runs from the first
			// data row through one empty row below the totals.
			range = oSheet.get_Range(oSheet.Cells[startRow, 1],oSheet.Cells[row, 4]);
			range.Select();
			range.HorizontalAlignment = Excel.Constants.xlLeft; 

			range.Borders.Weight=Excel.XlBorderWeight.xlThin; 
			range.Borders.LineStyle = Microsoft.Office.Interop.Excel.Constants.xlContinuous; 
			return row;
		}

		/// <summary>
		/// Writes the net total, the optional petrol note, open and recently repaid general
		/// advances, and a five-line summary.
		/// </summary>
		private void printFooter2(Excel._Worksheet oSheet, int row) 
		{
			// Example: Total 380, TotalDeductions 0 and TotalAdv 100 give 280, which is shown as
			// TOTAL and later as TOTAL COM.
			double netCommission = this.Total - this.TotalDeductions - this.TotalAdv;
			double paidAmount = 0.00;
			row++;
			oSheet.Cells[row, 1] = "TOTAL:";
			Microsoft.Office.Interop.Excel.Range range1 = oSheet.get_Range(oSheet.Cells[row, 2],oSheet.Cells[row, 4]);
			range1.Font.Bold = true;
			range1.MergeCells = true;
			oSheet.Cells[row, 2] = "R"+RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((this.Total - this.TotalDeductions - this.TotalAdv).ToString());
			this.salesRepTotal = 0;
			((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row,2]).Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlDouble; 
			((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row,2]).Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlThin; 
			((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row,1]).Font.Bold = true;
			row++;
			row++;

			// Only the fallback listing gets this note, because its commission was not reduced by
			// petrol.
			if(saveReport == false)
			{
				oSheet.Cells[row, 1] = "***Please note this amount includes petrol and is for viewing only***";
				Microsoft.Office.Interop.Excel.Range range2 = oSheet.get_Range(oSheet.Cells[row,1],oSheet.Cells[row, 4]);
				range2.Select();
				range2.MergeCells = true;
			}
			row++;

			Microsoft.Office.Interop.Excel.Range range = oSheet.get_Range(oSheet.Cells[row, 1],oSheet.Cells[row, 4]);
			range.Select();
			range.HorizontalAlignment = Excel.Constants.xlLeft; 
			
			range.Borders.Weight=Excel.XlBorderWeight.xlThin; 
			range.Borders.LineStyle = Microsoft.Office.Interop.Excel.Constants.xlContinuous; 
			range.Interior.Color = System.Drawing.Color.LightGray;

			oSheet.Cells[row, 1] = "GENERAL ADVANCE OUTSTANDING";
			row++;
			range = oSheet.get_Range(oSheet.Cells[row, 1],oSheet.Cells[row, 4]);
			range.Select();
			range.HorizontalAlignment = Excel.Constants.xlLeft; 
			
			range.Borders.Weight=Excel.XlBorderWeight.xlThin; 
			range.Borders.LineStyle = Microsoft.Office.Interop.Excel.Constants.xlContinuous; 

			oSheet.Cells[row, 1] = "DATE";
			oSheet.Cells[row, 3] = "AMOUNT";
			oSheet.Cells[row, 4] = "PAID BACK";
			row++;

			ComboBoxItem item =	(ComboBoxItem)comboBox1.SelectedItem;
			
			// With no selected rep both advance sections show headers only. The id is inserted
			// into the query unquoted.
			ArrayList openAdvances = item != null ? RaldeVikCache.getCache().connect.retrieveAll(new General_Advance(), "WHERE employee = "+item.id+" AND advance_returned < amount") : new ArrayList();
			double paidAmount2 = 0;
			foreach(General_Advance ga in openAdvances)
			{
				range = oSheet.get_Range(oSheet.Cells[row, 1],oSheet.Cells[row, 4]);
				range.Select();
				range.HorizontalAlignment = Excel.Constants.xlLeft; 

				range.Borders.Weight=Excel.XlBorderWeight.xlThin; 
				range.Borders.LineStyle = Microsoft.Office.Interop.Excel.Constants.xlContinuous; 

				oSheet.Cells[row, 1] = ga.date_paid;
				oSheet.Cells[row, 3] = ga.amount;
				oSheet.Cells[row, 4] = ga.advance_returned;
				// paidAmount sums the advanced amounts and paidAmount2 the amounts returned, over
				// open advances only.
				paidAmount = paidAmount + ga.amount;
				paidAmount2 = paidAmount2 + ga.advance_returned;
				row++;
				// history must not be null, since it is split on ':'. Rows are written only when
				// there are at least two pieces, one row per non-empty piece: "50:30" gives two
				// rows, ":50" gives one and "50" gives none.
				string[] msgs = ga.history.Split(':');
				if(msgs.Length > 1)
				{
					foreach(string msg in msgs)
					{
						if(msg.Length > 0)
						{
							range = oSheet.get_Range(oSheet.Cells[row, 1],oSheet.Cells[row, 4]);
							range.Select();
							range.HorizontalAlignment = Excel.Constants.xlLeft; 
							
							range.Borders.Weight=Excel.XlBorderWeight.xlThin; 
							range.Borders.LineStyle = Microsoft.Office.Interop.Excel.Constants.xlContinuous; 
							oSheet.Cells[row, 2] = "PAYMENT RECIEVED";
							oSheet.Cells[row, 4] = msg;
							row++;
						}
					}
				}
			}

			range = oSheet.get_Range(oSheet.Cells[row, 1],oSheet.Cells[row, 4]);
			range.Select();
			range.HorizontalAlignment = Excel.Constants.xlLeft; 
			range.Font.Bold = true;
			oSheet.Cells[row, 3] = "TOTAL";
			// Example: open advances of 1000 and 500 with 400 and 100 returned show TOTAL 1500 and
			// BALANCE 1000.
			oSheet.Cells[row, 4] = paidAmount;
			row++;

			range = oSheet.get_Range(oSheet.Cells[row, 1],oSheet.Cells[row, 4]);
			range.Select();
			range.HorizontalAlignment = Excel.Constants.xlLeft; 
			range.Font.Bold = true;
			oSheet.Cells[row, 3] = "BALANCE";
			oSheet.Cells[row, 4] = paidAmount - paidAmount2;
			row++;

			range = oSheet.get_Range(oSheet.Cells[row, 1],oSheet.Cells[row, 4]);
			range.Select();
			range.HorizontalAlignment = Excel.Constants.xlLeft; 
			
			range.Borders.Weight=Excel.XlBorderWeight.xlThin; 
			range.Borders.LineStyle = Microsoft.Office.Interop.Excel.Constants.xlContinuous; 
			range.Interior.Color = System.Drawing.Color.LightGray;

			oSheet.Cells[row, 1] = "GENERAL ADVANCE PAID IN FULL";
			row++;
			range = oSheet.get_Range(oSheet.Cells[row, 1],oSheet.Cells[row, 4]);
			range.Select();
			range.HorizontalAlignment = Excel.Constants.xlLeft; 
			
			range.Borders.Weight=Excel.XlBorderWeight.xlThin; 
			range.Borders.LineStyle = Microsoft.Office.Interop.Excel.Constants.xlContinuous; 

			
			oSheet.Cells[row, 1] = "DATE";
			oSheet.Cells[row, 3] = "AMOUNT";
			oSheet.Cells[row, 4] = "PAID BACK";
			row++;

			// The three fully repaid advances with the highest ids are shown for reference but not
			// added to any sum; each is followed by a blank row.
			ArrayList repaidAdvances = item != null ? RaldeVikCache.getCache().connect.retrieveAll(new General_Advance(), "WHERE employee = "+item.id+" AND advance_returned >= amount order by id desc limit 3") : new ArrayList();
			foreach(General_Advance ga in repaidAdvances)
			{
				range = oSheet.get_Range(oSheet.Cells[row, 1],oSheet.Cells[row, 4]);
				range.Select();
				range.HorizontalAlignment = Excel.Constants.xlLeft; 

				range.Borders.Weight=Excel.XlBorderWeight.xlThin; 
				range.Borders.LineStyle = Microsoft.Office.Interop.Excel.Constants.xlContinuous; 
				oSheet.Cells[row, 1] = ga.date_paid;
				oSheet.Cells[row, 3] = ga.amount;
				oSheet.Cells[row, 4] = ga.advance_returned;
				row++;
				string[] msgs = ga.history.Split(':');
				if(msgs.Length > 1)
				{
					foreach(string msg in msgs)
					{
						if(msg.Length > 0)
						{
							range = oSheet.get_Range(oSheet.Cells[row, 1],oSheet.Cells[row, 4]);
							range.Select();
							range.HorizontalAlignment = Excel.Constants.xlLeft; 
							
							range.Borders.Weight=Excel.XlBorderWeight.xlThin; 
							range.Borders.LineStyle = Microsoft.Office.Interop.Excel.Constants.xlContinuous; 
							oSheet.Cells[row, 2] = "PAYMENT RECIEVED";
							oSheet.Cells[row, 4] = msg;
							row++;
						}
					}
				}
				row++;
			}

			row++;
			// The bold area covers A:B for the five summary rows, but borders go only on the
			// middle three.
			range = oSheet.get_Range(oSheet.Cells[row, 1],oSheet.Cells[row + 4, 2]);
			range.Select();
			range.HorizontalAlignment = Excel.Constants.xlLeft; 
			range.Font.Bold=true; 
			
			range = oSheet.get_Range(oSheet.Cells[row + 1, 1],oSheet.Cells[row + 3, 2]);
			range.Select();
			range.Borders.Weight=Excel.XlBorderWeight.xlThin; 
			range.Borders.LineStyle = Microsoft.Office.Interop.Excel.Constants.xlContinuous; 

			oSheet.Cells[row, 1] = "TOTAL COM";
			oSheet.Cells[row, 2] = "R"+RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(netCommission.ToString());
			row++;
			
			oSheet.Cells[row, 1] = "TOTAL GEN ADV";
			oSheet.Cells[row, 2] = "R"+RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(paidAmount.ToString());
			row++;
			
			oSheet.Cells[row, 1] = "TOTAL PAID GEN ADV";
			oSheet.Cells[row, 2] = "R"+RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(paidAmount2.ToString());
			row++;

			oSheet.Cells[row, 1] = "OUTSTANDING GEN ADV";
			oSheet.Cells[row, 2] = "R"+RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((paidAmount-paidAmount2).ToString());
			row++;

			oSheet.Cells[row, 1] = "GROSS COM";
			// Net commission minus outstanding open advances: with 280 and 1000 this shows a
			// negative amount of 720.
			oSheet.Cells[row, 2] = "R"+RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((netCommission-(paidAmount-paidAmount2)).ToString());
			row++;
		}
	}
}
