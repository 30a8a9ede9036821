/*
 * Builds Excel workbooks through COM interop from job cards, jobs and stock rows read through the
 * cache's connection, and shows each finished workbook to the user in a new Excel instance. The
 * first Show button zeroes the class-level running totals and then, depending on the details
 * checkbox, calls createReport (printHeadings, then printBody once per job card) or createReport2
 * (printHeadings2, then printBody2 once per job card). The body methods add each card's subtotals
 * into the shared Final* fields, and the report methods write those fields as the TOTALS block
 * after the last card, so the totals must be reset before every run. Both gross profit reports
 * select cards by completion date between the From and To pickers. The second Show button builds a
 * separate work-in-progress sheet for orders open at the date in the third picker.
 */
using System;
using System.Collections;
using System.Drawing;
using RaldeVik.Qservice;
using RaldeVik.Cache;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace RaldeVik.Reports
{
	/// <summary>
	/// Holds the running totals as instance fields, so they persist between clicks until
	/// button1_Click resets them.
	/// </summary>
	public class GrossProfit : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		/// <summary>
		/// dateTimePicker1 and dateTimePicker2 give the inclusive completion_date range for both
		/// gross profit reports; dateTimePicker4 gives the single cut-off date for the
		/// work-in-progress sheet.
		/// </summary>
		private System.Windows.Forms.DateTimePicker dateTimePicker1;
		private System.Windows.Forms.DateTimePicker dateTimePicker2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// When checked, the detailed report runs, otherwise the summary report;
		/// InitializeComponent leaves it unchecked and hidden, so the Show button takes the summary
		/// path.
		/// </summary>
		private System.Windows.Forms.CheckBox cbShowDetails;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.DateTimePicker dateTimePicker4;

		/// <summary>
		/// Reset on each Show click together with the decimal totals below.
		/// </summary>
		double totalOutstanding = 0;

		double toatlProfit = 0;
		double totalProfitThisMonth = 0;
		double totalDeductions = 0;
		/// <summary>
		/// Grand totals across all job cards in one run: printBody or printBody2 add each card's
		/// subtotal, and createReport or createReport2 write them in the TOTALS rows. As decimals
		/// they add cents without binary floating-point drift.
		/// </summary>
		decimal FinaltotalRandsBrick = 0;
		decimal FinaltotalRandsWastage = 0;
		decimal Finaltotalcontruction = 0;
		decimal Finaltotalfunds = 0;
		decimal Finaltotallabour = 0;
		decimal Finaltotalcartage = 0;
		decimal Finaltotalcomm = 0;
		decimal Finaltotaloverride = 0;
		decimal Finaltotalprofit = 0;
		/// <summary>
		/// Filled only by printBody2, so it stays zero for the detailed report.
		/// </summary>
		decimal FinalTotalRandsExtra = 0;
		private System.Windows.Forms.Button button3;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public GrossProfit()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null ) 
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GrossProfit));
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
			this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.cbShowDetails = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.dateTimePicker4 = new System.Windows.Forms.DateTimePicker();
			this.button3 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// button1
			// 
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button1.Location = new System.Drawing.Point(123, 65);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 0;
			this.button1.Text = "Show";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button2.Location = new System.Drawing.Point(326, 95);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(75, 23);
			this.button2.TabIndex = 1;
			this.button2.Text = "Exit";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// dateTimePicker1
			// 
			this.dateTimePicker1.Location = new System.Drawing.Point(52, 13);
			this.dateTimePicker1.Name = "dateTimePicker1";
			this.dateTimePicker1.Size = new System.Drawing.Size(146, 20);
			this.dateTimePicker1.TabIndex = 2;
			// 
			// dateTimePicker2
			// 
			this.dateTimePicker2.Location = new System.Drawing.Point(53, 39);
			this.dateTimePicker2.Name = "dateTimePicker2";
			this.dateTimePicker2.Size = new System.Drawing.Size(145, 20);
			this.dateTimePicker2.TabIndex = 3;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(13, 19);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(33, 13);
			this.label1.TabIndex = 4;
			this.label1.Text = "From:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(23, 45);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(23, 13);
			this.label2.TabIndex = 5;
			this.label2.Text = "To:";
			// 
			// cbShowDetails
			// 
			this.cbShowDetails.AutoSize = true;
			this.cbShowDetails.Location = new System.Drawing.Point(29, 69);
			this.cbShowDetails.Name = "cbShowDetails";
			this.cbShowDetails.Size = new System.Drawing.Size(88, 17);
			this.cbShowDetails.TabIndex = 6;
			this.cbShowDetails.Text = "Show Details";
			this.cbShowDetails.UseVisualStyleBackColor = true;
			this.cbShowDetails.Visible = false;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(252, 19);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(88, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "Work in Progress";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(229, 44);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(20, 13);
			this.label4.TabIndex = 4;
			this.label4.Text = "At:";
			// 
			// dateTimePicker4
			// 
			this.dateTimePicker4.Location = new System.Drawing.Point(255, 38);
			this.dateTimePicker4.Name = "dateTimePicker4";
			this.dateTimePicker4.Size = new System.Drawing.Size(146, 20);
			this.dateTimePicker4.TabIndex = 2;
			// 
			// button3
			// 
			this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button3.Location = new System.Drawing.Point(326, 63);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(75, 23);
			this.button3.TabIndex = 0;
			this.button3.Text = "Show";
			this.button3.UseVisualStyleBackColor = true;
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// GrossProfit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(439, 130);
			this.Controls.Add(this.cbShowDetails);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.dateTimePicker2);
			this.Controls.Add(this.dateTimePicker4);
			this.Controls.Add(this.dateTimePicker1);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button3);
			this.Controls.Add(this.button1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "GrossProfit";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Gross Profit";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Zeroes every running total before building; without this a second click would add the
		/// new run on top of the previous one and inflate every TOTALS cell.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			totalOutstanding = 0;
			toatlProfit = 0;
			totalProfitThisMonth = 0;
			totalDeductions	= 0;

			FinaltotalRandsBrick = 0;
			FinaltotalRandsWastage = 0;
			Finaltotalcontruction = 0;
			Finaltotalfunds = 0;
			Finaltotallabour = 0;
			Finaltotalcartage = 0;
			Finaltotalcomm = 0;
			Finaltotaloverride = 0;
			Finaltotalprofit = 0;
			FinalTotalRandsExtra = 0;

			// The checkbox picks the layout: per-job detail blocks or one row per job card.
			if (cbShowDetails.Checked)
				createReport();
			else
				createReport2();
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Writes the detailed report: a heading block, then for every card completed in the picker
		/// range a block of its jobs with subtotal, percentage and check lines, then the grand
		/// totals, turnover, VAT and gross profit lines.
		/// </summary>
		public void createReport() 
		{
			// Starts a separate Excel process and a blank workbook; all output goes to its active
			// sheet.
			Excel.Application excelApp = new Excel.ApplicationClass();
			Excel._Workbook workbook = excelApp.Workbooks.Add( System.Reflection.Missing.Value );
			Excel._Worksheet worksheet = (Excel._Worksheet) workbook.ActiveSheet;

			// Fits the printout to one page wide and up to 20 tall; any exception here is
			// swallowed so the report still builds without page settings.
			try 
			{
				worksheet.PageSetup.Zoom = false;
				worksheet.PageSetup.FitToPagesWide = 1;    
				worksheet.PageSetup.FitToPagesTall = 20;    
			}
			catch (Exception exc)
			{
				
			}

			int row = 1;

			// printHeadings starts from row 1 and returns 7, the bordered header row, so the first
			// card block starts below it.
			row = printHeadings(worksheet, row );


			// Both dates are cut to yyyy-MM-dd and compared as strings, so the range includes both
			// whole end days whatever time the pickers hold; deleted cards are left out.
			string where = "WHERE completion_date >= '" + dateTimePicker1.Value.ToString("yyyy-MM-dd") + "' AND completion_date <= '" + dateTimePicker2.Value.ToString("yyyy-MM-dd") + "' AND deleted = 'no'";
			

			// The foreach below casts each element to Jobcard, so retrieveAll must return Jobcard
			// objects for this prototype.
			ArrayList ar = RaldeVikCache.getCache().connect.retrieveAll(new Jobcard(), where);

			foreach(Jobcard J in ar)
			{
				// Jobs belong to a card through their order column; the backticks quote order
				// because it is a reserved SQL word.
				ArrayList jobs = RaldeVikCache.getCache().connect.retrieveAll(new Jobs(), "WHERE deleted ='no' AND `order` = " + J.id);
				row = printBody(worksheet, row, jobs, J);
			}

			// Leaves a gap of two rows between the last card block and the totals.
			row ++;
			row ++;

			// Header band for the totals across columns A to K, bold, filled with the configured
			// colour and underlined with a medium border.
			Excel.Range range = worksheet.get_Range(worksheet.Cells[row,1],worksheet.Cells[row,11]);
			range.Font.Bold = true;
			range.Interior.Color = RaldeVikCache.getCache().RaldeVikWrapper.Colour1;
			range.Font.Bold = true;
			range.Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlContinuous;
			range.Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlMedium;

			worksheet.Cells[row,1] = "TOTALS";
			worksheet.Cells[row,3] = "RANDS BRICK";
			worksheet.Cells[row,4] = "RANDS WASTAGE";
			worksheet.Cells[row,5] = "CONSTRUCTION";
			worksheet.Cells[row,6] = "FUNDS";
			worksheet.Cells[row,7] = "LABOUR";
			worksheet.Cells[row,8] = "CARTAGE";
			worksheet.Cells[row,9] = "COMM";
			worksheet.Cells[row,10] = "OVERRIDE";

			worksheet.Cells[row,11] = "PROFIT";

			row++;

			// Columns line up with the per-card subtotal rows written by printBody.
			worksheet.Cells[row,3] = FinaltotalRandsBrick;
			worksheet.Cells[row,4] = FinaltotalRandsWastage;
			worksheet.Cells[row,5] = Finaltotalcontruction;
			worksheet.Cells[row,6] = Finaltotalfunds;
			worksheet.Cells[row,7] = Finaltotallabour;
			worksheet.Cells[row,8] = Finaltotalcartage;
			worksheet.Cells[row,9] = Finaltotalcomm;
			worksheet.Cells[row,10] = Finaltotaloverride;
			worksheet.Cells[row,11] = Finaltotalprofit;

			row++;
			// Turnover adds eight of the totals and leaves out RANDS WASTAGE; for example brick
			// 100, construction 50 and profit 30 with the rest zero give 180.
			decimal Totals = Finaltotalcartage + Finaltotalcomm + Finaltotalcontruction +
				Finaltotalfunds + Finaltotallabour + Finaltotaloverride + Finaltotalprofit +
				FinaltotalRandsBrick;

			worksheet.Cells[row,1] = "GROSS TURNOVER: " + Totals;

			row++;
			// VAT is the same eight-part sum divided by 100 and multiplied by returnVAT(null), so
			// that value acts as a percentage rate: a sum of 1000 at rate 15 gives 150.
			decimal TotalVAT = Finaltotalcartage + Finaltotalcomm + Finaltotalcontruction +
				Finaltotalfunds + Finaltotallabour + Finaltotaloverride + Finaltotalprofit +
				FinaltotalRandsBrick;

			TotalVAT = TotalVAT / 100;
			TotalVAT = TotalVAT * (decimal)RaldeVikCache.getCache().RaldeVikWrapper.returnVAT(null); 
			
			// Math.Round on a decimal with no mode rounds midpoints to even, so 2.345 becomes
			// 2.34.
			worksheet.Cells[row,1] = "TOTAL VAT: " + Math.Round(TotalVAT,2);

			row++;
			worksheet.Cells[row,1] = "GROSS PROFIT: " + Finaltotalprofit;
			
			// Making Excel visible and giving it UserControl hands the instance to the user, so it
			// stays open after this method returns.
			excelApp.Visible = true;
			excelApp.UserControl = true;

			
			try 
			{
				System.Drawing.Bitmap img = new System.Drawing.Bitmap(RaldeVik.Properties.Resources.Logo);
				// Adds the logo only when Logo.jpg exists in the configured folder, placed at 5,5
				// points and 180 by 60 in size, embedded rather than linked; any failure is
				// ignored so a missing or unreadable picture never stops the report.
				if (System.IO.File.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + RaldeVikCache.getCache().RaldeVikWrapper.subDirectory + @"\Logo.jpg"))
					worksheet.Shapes.AddPicture(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + RaldeVikCache.getCache().RaldeVikWrapper.subDirectory + @"\Logo.jpg", Microsoft.Office.Core.MsoTriState.msoFalse,Microsoft.Office.Core.MsoTriState.msoTrue, 5,5,180,60);
				
			}
			catch 
			{
			}
			

			// Autofits the first 100 columns after all values are written, so widths match the
			// final content.
			worksheet.get_Range(worksheet.Cells[1,1],worksheet.Cells[100,100]).EntireColumn.AutoFit();
		}

		/// <summary>
		/// Writes the title rows for the detailed report and returns the row of its bordered header
		/// line. Tracing from row 1: title merged across E:K on row 2, franchise name in italics on
		/// row 3, print date on row 4, a thin border round A1:K5 in bold, then the header line on
		/// row 7, which is returned.
		/// </summary>
		private int printHeadings(Excel._Worksheet oSheet, int row)
		{
			row ++;
			int start = 1;
			oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 11]).MergeCells = true;
			oSheet.get_Range(oSheet.Cells[row,5],oSheet.Cells[row, 11]).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
			oSheet.Cells[row,5] = "Gross Profit";
			row ++;
			oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 11]).MergeCells = true;
			oSheet.get_Range(oSheet.Cells[row,5],oSheet.Cells[row, 11]).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
			oSheet.get_Range(oSheet.Cells[row,5],oSheet.Cells[row, 11]).Font.Italic=true;
			oSheet.Cells[row,5] = RaldeVikCache.getCache().RaldeVikWrapper.FranchiseName;

			row ++;
			
			oSheet.Cells[row,7] = "Date: ";
			oSheet.Cells[row,8] = System.DateTime.Today.ToShortDateString();

			row ++;
			// Bolds and boxes rows 1 to 5 across columns A to K as one heading block.
			Excel.Range r = oSheet.get_Range(oSheet.Cells[1, 1],oSheet.Cells[row, 11]);
			r.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, 1);
			r.Font.Bold = true;
			row ++;
			row ++;


			int col = start;

			Excel.Range range = oSheet.get_Range(oSheet.Cells[row,col],oSheet.Cells[row,11]);
			range.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, 1);
			// Excel normalises the two corners, so this covers rows 1 to row of columns A to K.
			oSheet.get_Range(oSheet.Cells[row,1],oSheet.Cells[1,11]).EntireColumn.AutoFit();
			range.Font.Bold = true;
			range.Select();
			
			range.HorizontalAlignment=Excel.Constants.xlLeft;
            
			range.Borders.Weight=Excel.XlBorderWeight.xlThin;
			range.Borders.LineStyle=Excel.XlLineStyle.xlContinuous;
			range.Cells.EntireColumn.AutoFit();

			return row;
		}
		
		/// <summary>
		/// Writes one job card's block and returns its last row. Layout: a coloured caption row
		/// with the client name, one row per job, a subtotal row, a row of subtotals as percentages
		/// of the sale price, and five label lines that check the card's stored figures against the
		/// job rows. Each call also adds the card's subtotals into the Final* fields.
		/// </summary>
		private int printBody(Excel._Worksheet oSheet, int row, ArrayList list, object card)
		{
			// Per-card sums; the subtotal row takes commission and profit from the card's own
			// total_com and profit fields.
			decimal totalRandsBrick = 0;
			decimal totalRandsWastage = 0;
			decimal totalcontruction = 0;
			decimal totalfunds = 0;
			decimal totallabour = 0;
			decimal totalcartage = 0;
			decimal totalcomm = 0;
			decimal totaloverride = 0;
			decimal totalprofit = 0;
			decimal extraToOverride = 0;

			double amtPaidOverride = 0;


			Jobcard J = (Jobcard)card;

			// Skips one blank row, so the first card's caption lands on row 9 after the header row
			// 7.
			row ++;
			row ++;

			Excel.Range range3 = oSheet.get_Range(oSheet.Cells[row,1],oSheet.Cells[row,11]);
			range3.Font.Bold = true;
			range3.Font.Bold = true;
			range3.Interior.Color = RaldeVikCache.getCache().RaldeVikWrapper.Colour1;
			range3.Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlContinuous;
			range3.Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlMedium;

			oSheet.Cells[row,1] = J.title + " " + J.surname + ", " + J.first_names;
			oSheet.Cells[row,2] = "STOCK CODE";
			oSheet.Cells[row,3] = "RANDS BRICK";
			oSheet.Cells[row,4] = "RANDS WASTAGE";
			oSheet.Cells[row,5] = "CONSTRUCTION";
			oSheet.Cells[row,6] = "FUNDS";
			oSheet.Cells[row,7] = "LABOUR";
			oSheet.Cells[row,8] = "CARTAGE";
			oSheet.Cells[row,9] = "COMM";
			oSheet.Cells[row,10] = "OVERRIDE";
			oSheet.Cells[row,11] = "PROFIT";

			row++;

			double totalCalc = 0;
			double profitCalc = 0;
			double fuConstruction = 0;
			double Rand_Cartage_Rubble_Job = 0;

			double totalRubbleOrder = J.total_fu;

			foreach(Jobs j in list)
			{
				// Fetches the card whose id is j.order; since the jobs were selected by order
				// equal to J.id this is the same record, used only for its VAT rate. Indexing [0]
				// throws ArgumentOutOfRangeException if nothing comes back, and this is outside
				// any try.
				Jobcard Jcard = (Jobcard)RaldeVikCache.getCache().connect.retrieveAll(new Jobcard(), "WHERE id = " + j.order)[0];

				// Rubble stock rows for the job feed the RUBBLE FU check line.
				ArrayList stockList3 = RaldeVikCache.getCache().connect.retrieveAll(new Order_Stock(), "WHERE job_id = " + j.id + " AND is_rubble = 1"); 

				if (stockList3.Count > 0)
				{

					foreach(Order_Stock OS in stockList3)
					{
						if (OS.remove_from_stock_to_order == 0)
						{
							// Only rubble ordered beyond the stocked quantity counts. Example:
							// cartage 20, price 80, quantity 10 gives 10 per unit; at a VAT rate
							// of 15 that adds 1.50, so 11.50 per unit, and a rubble_order of 14
							// adds 11.50 × 4 = 46. A quantity of zero makes the division infinite,
							// and the decimal cast then throws OverflowException outside any try.
							if (OS.rubble_order - OS.quantity > 0)
							{
								double Per_Unit_b = (OS.cartage + OS.price) / OS.quantity;

								double VAT = ((OS.cartage + OS.price) / OS.quantity) / 100  * RaldeVikCache.getCache().RaldeVikWrapper.returnVAT(Jcard);					

								// VAT per unit is rounded to cents with midpoints away from zero
								// before being multiplied by the surplus units.
								VAT = (double)Math.Round((decimal)VAT, 2, MidpointRounding.AwayFromZero);

								Per_Unit_b = Per_Unit_b + VAT;  

								Rand_Cartage_Rubble_Job += Per_Unit_b * (OS.rubble_order - OS.quantity);

							}
						}
					}
				}

				double jobComm = 0;
				double jobQuote = 0;
				double fuBrick = 0;
				double GMECost_Sell = 0;
				double Total = 0;
		
				// Any exception while reading the job's stock rows is swallowed, leaving brick
				// cost and cartage at zero for that job.
				try 
				{
					
					ArrayList stkordtempall = RaldeVikCache.getCache().connect.retrieveAll(new Order_Stock(), "WHERE job_id = " + j.id);


					if (stkordtempall.Count > 0)
					{

						// Only the first stock row returned for the job is used here.
						Order_Stock stkord = (Order_Stock)stkordtempall[0];
						if (stkord.remove_from_stock_to_order == 0)
						{
							
							bool previous = true;

							// For rows returned by the job_id = j.id query the id comparison
							// holds, so an FU job adds no brick cost while its cartage is still
							// counted.
							if (j.fu == 1)
							{
								if (stkord.job_id == j.id)
								{
									previous = false;
								}
							}

							if (previous)
							{
							
								if (stkord.is_rubble == 0)
								{
									// A non-rubble row whose price equals the job's quoted profit
									// is left out of the brick cost.
									if (stkord.price != j.rands_profit)
										GMECost_Sell += stkord.price;
								}
								else 
								{
									double rubbleOrder = stkord.rubble_order;

									// If rubble ordered exceeds quantity the whole price counts;
									// otherwise the price of the units beyond rubble_order is
									// taken off: price 100, quantity 10, rubble_order 6 gives 100
									// − 10 × 4 = 60.
									if (rubbleOrder - stkord.quantity > 0)
									{
										GMECost_Sell += stkord.price;
									}
									else
									{
										GMECost_Sell += stkord.price - stkord.price / stkord.quantity * (stkord.quantity - rubbleOrder);
									}
								}
							}
							
							// Cartage counts for any row that is not removed from stock, whichever
							// branch ran above.
							Total += stkord.cartage;
						}
					}
				}
				catch
				{}

				// The row label is the region prefix plus the order number, with FU appended for
				// FU jobs.
				if (j.fu == 1) 
				{
					fuConstruction += J.total_fu;
					fuBrick += J.total_fu;

				
					oSheet.Cells[row,1] = RaldeVikCache.getCache().RaldeVikWrapper.glob.region + j.order.ToString() + " FU";
				}
				else
					oSheet.Cells[row,1] = RaldeVikCache.getCache().RaldeVikWrapper.glob.region + j.order.ToString();

				
				oSheet.Cells[row,2] = j.stock_code;
				oSheet.Cells[row,3] = GMECost_Sell;
				oSheet.Cells[row,4] = j.rands_wastage_amount_in_rands;
				oSheet.Cells[row,5] = j.rands_construction;
				oSheet.Cells[row,6] = j.rands_funds;
				oSheet.Cells[row,7] = j.rands_labour;
				oSheet.Cells[row,8] = Total;

				totalRandsBrick += (decimal)GMECost_Sell;
				totalRandsWastage += (decimal)j.rands_wastage_amount_in_rands;
				totalcontruction += (decimal)j.rands_construction;
				totalfunds += (decimal)j.rands_funds;
				totallabour += (decimal)j.rands_labour;
				totalcartage += (decimal)Total;

				// Each of commission, override and profit prefers the actual figure when it is
				// nonzero and falls back to the quoted figure otherwise.
				if (j.actual_comm != 0)
				{
					oSheet.Cells[row,9] = j.actual_comm;
					jobComm += j.actual_comm;
					totalcomm += (decimal)j.actual_comm;
				}
				else
				{
					oSheet.Cells[row,9] = j.rands_commission;
					jobComm += j.rands_commission;
					totalcomm += (decimal)j.rands_commission;
				}

				if (j.actual_override != 0)
				{
					totaloverride += (decimal)j.actual_override;
					oSheet.Cells[row,10] = j.actual_override;
				}
				else
				{
					oSheet.Cells[row,10] = j.rands_override;
					totaloverride += (decimal)j.rands_override;
				}
				
				if (j.actual_profit != 0)
				{
					oSheet.Cells[row,11] = j.actual_profit;
					jobQuote += j.actual_profit;
					totalprofit += (decimal)j.actual_profit;
				}
				else
				{
					oSheet.Cells[row,11] = j.rands_profit;
					totalprofit += (decimal)j.rands_profit;
					profitCalc += j.rands_profit;	
					jobQuote += j.rands_profit;

				}

				// With the else branch above, profitCalc gets exactly one figure per job:
				// actual_profit when nonzero, or rands_profit when actual is zero, since this line
				// then adds zero.
				profitCalc += j.actual_profit;

				// The expected total per job: brick cost, construction, funds, labour, the job's
				// stored rands_cartage rather than the stock-row cartage, the chosen commission,
				// the quoted override and the chosen profit; wastage is not included.
				totalCalc += GMECost_Sell + j.rands_construction + j.rands_funds + j.rands_labour + j.rands_cartage + jobComm + j.rands_override + jobQuote;

				row++;
			}

			// Handles a partly paid override. Example: override_amount 500 and
			// override_paid_amount 300 give 200 added to profitCalc, extraToOverride 300 and
			// amtPaidOverride 200. Otherwise extraToOverride stays 0.
			if ((J.override_amount != J.override_paid_amount) && J.override_paid_amount > 0)
			{
				double amtUnpaidToAdd = J.override_amount - J.override_paid_amount;
				profitCalc += amtUnpaidToAdd;
				extraToOverride = System.Convert.ToDecimal(J.override_amount - amtUnpaidToAdd);
				amtPaidOverride = amtUnpaidToAdd;
			}

			oSheet.Cells[row,3] = totalRandsBrick;
			oSheet.Cells[row,4] = totalRandsWastage;
			oSheet.Cells[row,5] = totalcontruction;
			// Funds include the card's balanced_remaining, both here and in the grand total.
			oSheet.Cells[row,6] = (float)totalfunds + J.balanced_remaining;
			oSheet.Cells[row,7] = totallabour;
			oSheet.Cells[row,8] = totalcartage;
			oSheet.Cells[row,9] = J.total_com;
			// The override cell shows extraToOverride as formatted by returnPriceInRands.
			oSheet.Cells[row,10] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(extraToOverride.ToString());
			oSheet.Cells[row,11] = J.profit;

			FinaltotalRandsBrick += totalRandsBrick;
			FinaltotalRandsWastage += totalRandsWastage;
			Finaltotalcontruction += totalcontruction;
			Finaltotalfunds += totalfunds + (decimal)J.balanced_remaining;
			Finaltotallabour += totallabour;
			Finaltotalcartage += totalcartage;
			Finaltotalcomm += (decimal)J.total_com;
			// Adds the override less amtPaidOverride: with the example above 500 − 200 = 300; with
			// no partial payment the full override_amount.
			Finaltotaloverride += (decimal)J.override_amount - (decimal)amtPaidOverride;
			Finaltotalprofit += (decimal)J.profit;

			row++;

			// Each subtotal over the card's sale price times 100, written as text with a % sign
			// and not rounded: 2500 of 10000 gives 25.00%, while 1000 of 3000 prints a long run of
			// 3s. A zero sale price throws DivideByZeroException, which nothing here catches.
			oSheet.Cells[row,3] = (totalRandsBrick / (decimal)J.sale_price) * 100 + "%";
			oSheet.Cells[row,4] = "";
			oSheet.Cells[row,5] = (totalcontruction / (decimal)J.sale_price) * 100+ "%";
			oSheet.Cells[row,6] = ((totalfunds + (decimal)J.balanced_remaining) / (decimal)J.sale_price) * 100+ "%";
			oSheet.Cells[row,7] = (totallabour / (decimal)J.sale_price) * 100+ "%";
			oSheet.Cells[row,8] = (totalcartage / (decimal)J.sale_price) * 100+ "%";
			oSheet.Cells[row,9] = ((decimal)J.total_com / (decimal)J.sale_price) * 100+ "%";
			oSheet.Cells[row,10] = ((decimal)J.override_amount / (decimal)J.sale_price) * 100+ "%";
			oSheet.Cells[row,11] = ((decimal)J.profit / (decimal)J.sale_price) * 100+ "%";

			Excel.Range rang;
			// The border range always starts at row 8, so every call redraws the borders of all
			// earlier blocks as well.
			rang = oSheet.get_Range(oSheet.Cells[8,1],oSheet.Cells[row,11]);
			rang.HorizontalAlignment=Excel.Constants.xlLeft;
			rang.Borders.Weight=Excel.XlBorderWeight.xlThin;
			rang.Borders.LineStyle=Excel.XlLineStyle.xlContinuous;
			
			row++;

			// Boxes and bolds the five label lines in columns A and B.
			rang= oSheet.get_Range(oSheet.Cells[row,1],oSheet.Cells[row + 4,2]);
			rang.HorizontalAlignment=Excel.Constants.xlLeft;
			rang.Borders.Weight=Excel.XlBorderWeight.xlThin;
			rang.Borders.LineStyle=Excel.XlLineStyle.xlContinuous;
			rang.Font.Bold = true;

            

			oSheet.Cells[row,1] = "TOTAL";
			oSheet.Cells[row,2] = totalCalc;
			row++;
			oSheet.Cells[row,1] = "SALE PRICE";
			oSheet.Cells[row,2] = J.sale_price;
			row++;
			oSheet.Cells[row,1] = "OVERQUOTE";
			// OVERQUOTE is the sale price minus the expected total computed from the jobs.
			oSheet.Cells[row,2] = J.sale_price - totalCalc;
			row++;
			oSheet.Cells[row,1] = "PROFIT DIFF";
			// PROFIT DIFF compares the card's stored profit with the per-job profit plus any
			// unpaid override added above.
			oSheet.Cells[row,2] = J.profit - profitCalc;
			row++;
			oSheet.Cells[row,1] = "RUBBLE FU";
			oSheet.Cells[row,2] = Rand_Cartage_Rubble_Job;
			// Returns the row of the RUBBLE FU line, so the next block starts two rows below it.
			return row;
		}

		/// <summary>
		/// Writes the summary report: one main row and one percentage row per card completed in the
		/// picker range, an extra RANDS EXTRA column, check columns M to Q and metre columns R to
		/// T, then totals where the profit cell is replaced by turnover less costs.
		/// </summary>
		public void createReport2() 
		{
			Excel.Application excelApp = new Excel.ApplicationClass();
			Excel._Workbook workbook = excelApp.Workbooks.Add( System.Reflection.Missing.Value );
			Excel._Worksheet worksheet = (Excel._Worksheet) workbook.ActiveSheet;
			
			try 
			{
				worksheet.PageSetup.Zoom = false;
				worksheet.PageSetup.FitToPagesWide = 1;    
				worksheet.PageSetup.FitToPagesTall = 20;    
			}
			catch (Exception exc)
			{
				
			}

			int row = 1;

			// printHeadings2 returns 7, the row that holds the column captions.
			row = printHeadings2(worksheet, row );


			string where = "WHERE completion_date >= '" + dateTimePicker1.Value.ToString("yyyy-MM-dd") + "' AND completion_date <= '" + dateTimePicker2.Value.ToString("yyyy-MM-dd") + "' AND deleted = 'no'";
			

			ArrayList ar = RaldeVikCache.getCache().connect.retrieveAll(new Jobcard(), where);

			// Captions for the metre columns go on the same header row 7.
			worksheet.Cells[row, 18] = "ACTUAL MTRS";
			worksheet.Cells[row, 19] = "REP SAL";
			worksheet.Cells[row, 20] = "COMP SAL";
            
			foreach(Jobcard J in ar)
			{
				ArrayList jobs = RaldeVikCache.getCache().connect.retrieveAll(new Jobs(), "WHERE deleted ='no' AND `order` = " + J.id);
				// printBody2 returns the row two below the card's main row, so row − 2 addresses
				// that main row: the first card is written on row 8 and 10 is returned.
				row = printBody2(worksheet, row, jobs, J);

				worksheet.Cells[row  - 2, 18] = J.actual_metres;
				worksheet.Cells[row  - 2, 19] = J.salvage_metres;
				worksheet.Cells[row  - 2, 20] = J.company_metres;

			}

			row ++;
			row ++;

			// Totals band spans all 20 columns used by the summary layout.
			Excel.Range range = worksheet.get_Range(worksheet.Cells[row,1],worksheet.Cells[row,20]);
			range.Font.Bold = true;
			range.Interior.Color = RaldeVikCache.getCache().RaldeVikWrapper.Colour1;
			range.Font.Bold = true;
			range.Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlContinuous;
			range.Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlMedium;

			worksheet.Cells[row,1] = "TOTALS";
			worksheet.Cells[row,3] = "RANDS BRICK";
			worksheet.Cells[row,4] = "RANDS EXTRA";
			worksheet.Cells[row,5] = "RANDS WASTAGE";
			worksheet.Cells[row,6] = "CONSTRUCTION";
			worksheet.Cells[row,7] = "FUNDS";
			worksheet.Cells[row,8] = "LABOUR";
			worksheet.Cells[row,9] = "CARTAGE";
			worksheet.Cells[row,10] = "COMM";
			worksheet.Cells[row,11] = "OVERRIDE";
			
			worksheet.Cells[row,12] = "PROFIT";

			row++;

			// Column order matches printHeadings2, with RANDS EXTRA in D shifting the rest one
			// column right.
			worksheet.Cells[row,3] = FinaltotalRandsBrick;
			worksheet.Cells[row,4] = FinalTotalRandsExtra;
			worksheet.Cells[row,5] = FinaltotalRandsWastage;
			worksheet.Cells[row,6] = Finaltotalcontruction;
			worksheet.Cells[row,7] = Finaltotalfunds;
			worksheet.Cells[row,8] = Finaltotallabour;
			worksheet.Cells[row,9] = Finaltotalcartage;
			worksheet.Cells[row,10] = Finaltotalcomm;
			worksheet.Cells[row,11] = Finaltotaloverride;
			worksheet.Cells[row,12] = Finaltotalprofit;

			row++;

			// Reads the totals back from the sheet so the figures below use the values Excel
			// holds; an empty cell converts to zero through Convert.ToDecimal.
			object objCOL1 = (worksheet.Cells[row-1,3] as Excel.Range).Value;
			object objCOL2 = (worksheet.Cells[row-1,4] as Excel.Range).Value;
			object objCOL3 = (worksheet.Cells[row-1,5] as Excel.Range).Value;
			object objCOL4 = (worksheet.Cells[row-1,6] as Excel.Range).Value;
			object objCOL5 = (worksheet.Cells[row-1,7] as Excel.Range).Value;
			object objCOL6 = (worksheet.Cells[row-1,8] as Excel.Range).Value;
			object objCOL7 = (worksheet.Cells[row-1,9] as Excel.Range).Value;
			object objCOL8 = (worksheet.Cells[row-1,10] as Excel.Range).Value;
			object objCOL9 = (worksheet.Cells[row-1,11] as Excel.Range).Value;
            
			// Puts a SUM of column N, the sale prices, into column B of the row later labelled
			// GROSS TURNOVER; the text caption in N7 adds nothing to the sum.
			worksheet.Cells[row+1,2] = "=SUM(N1:N" + (row+1);
			object objCOL10 = (worksheet.Cells[row+1,2] as Excel.Range).Value;
		
			// Costs are brick, extra, construction, funds, labour, cartage, commission and
			// override; wastage and profit are left out.
			decimal Totals = Convert.ToDecimal(objCOL2) + Convert.ToDecimal(objCOL1) + Convert.ToDecimal(objCOL4) +
				Convert.ToDecimal(objCOL5) + Convert.ToDecimal(objCOL6) + Convert.ToDecimal(objCOL7) +
				Convert.ToDecimal(objCOL8) + Convert.ToDecimal(objCOL9);

			// DiffPrice is sale-price turnover less costs, rounded to cents; adding it back makes
			// Totals equal the turnover, so each percentage below is a share of total sales.
			// Example: sales 10000 and costs 9200 give DiffPrice 800 and Totals 10000.
			decimal DiffPrice = System.Math.Round(Convert.ToDecimal(objCOL10) - Totals,2);

			Totals += DiffPrice;

			// A zero Totals or brick total throws DivideByZeroException here; the catch leaves the
			// remaining percentage cells and the profit replacement unwritten.
			try 
			{
				worksheet.Cells[row,3] = (Convert.ToDecimal(objCOL1) / Totals) * 100 + "%";
				worksheet.Cells[row,4] = (Convert.ToDecimal(objCOL2) / Totals) * 100 + "%";
				// Wastage is expressed as a share of the brick total, rounded to two places, not
				// of turnover.
				worksheet.Cells[row,5] = System.Math.Round((Convert.ToDecimal(objCOL3) / Convert.ToDecimal(objCOL1)) * 100,2) + "% of Brick";
				worksheet.Cells[row,6] = (Convert.ToDecimal(objCOL4) / Totals) * 100 + "%";
			
				worksheet.Cells[row,7] = (Convert.ToDecimal(objCOL5) / Totals) * 100 + "%";
				worksheet.Cells[row,8] = (Convert.ToDecimal(objCOL6) / Totals) * 100 + "%";
				worksheet.Cells[row,9] = (Convert.ToDecimal(objCOL7) / Totals) * 100 + "%";

				worksheet.Cells[row,10] = (Convert.ToDecimal(objCOL8) / Totals) * 100 + "%";
			
				worksheet.Cells[row,11] = (Convert.ToDecimal(objCOL9) / Totals) * 100 + "%";

				worksheet.Cells[row,12] =  (Convert.ToDecimal(DiffPrice) / Totals) * 100 + "%";
				

				// Overwrites the profit total with DiffPrice, so the totals row shows turnover
				// less costs instead of the sum of card profits.
				worksheet.Cells[row-1,12] = DiffPrice;

			}
			catch
			{
			}

			row++;
			worksheet.Cells[row,1] = "GROSS TURNOVER: ";

			row++;
			decimal TotalVAT = Finaltotalcartage + Finaltotalcomm + Finaltotalcontruction +
				Finaltotalfunds + Finaltotallabour + Finaltotaloverride + Finaltotalprofit +
				FinaltotalRandsBrick;

			TotalVAT = TotalVAT / 100;
			TotalVAT = TotalVAT * (decimal)RaldeVikCache.getCache().RaldeVikWrapper.returnVAT(null); 
			
			worksheet.Cells[row,1] = "TOTAL VAT: ";
			// Excel computes VAT from the turnover cell above: the sum divided by 100 times the
			// rate from returnVAT(null), rounded to cents, so 10000 at rate 15 shows 1500.
			worksheet.Cells[row,2] = "=ROUND(B" + (row-1) + "/100 *" + RaldeVikCache.getCache().RaldeVikWrapper.returnVAT(null) + ", 2)";

			row++;
			worksheet.Cells[row,1] = "GROSS PROFIT: ";
			// Four rows up is the totals values row, so this copies its profit cell: DiffPrice
			// when the try block finished, otherwise Finaltotalprofit.
			worksheet.Cells[row,2] = (worksheet.Cells[row-4,12] as Excel.Range).Value;

			row++;
			worksheet.Cells[row,1] = "ACTUAL MTRS: ";
			// Metre totals sum columns R, S and T, which printBody2's caller fills on each card's
			// main row.
			worksheet.Cells[row,2] = "=SUM(R1:R" +(row+1);
            
			row++;
			worksheet.Cells[row,1] = "REP SAL MTRS: ";
			worksheet.Cells[row,2] = "=SUM(S1:S" +(row+1);

			row++;
			worksheet.Cells[row,1] = "COMP SAL MTRS: ";
			worksheet.Cells[row,2] = "=SUM(T1:T" +(row+1);

			excelApp.Visible = true;
			excelApp.UserControl = true;

			
			try 
			{
				System.Drawing.Bitmap img = new System.Drawing.Bitmap(RaldeVik.Properties.Resources.Logo);
				if (System.IO.File.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + RaldeVikCache.getCache().RaldeVikWrapper.subDirectory + @"\Logo.jpg"))
					worksheet.Shapes.AddPicture(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + RaldeVikCache.getCache().RaldeVikWrapper.subDirectory + @"\Logo.jpg", Microsoft.Office.Core.MsoTriState.msoFalse,Microsoft.Office.Core.MsoTriState.msoTrue, 5,5,180,60);
				
			}
			catch 
			{
			}
			

			worksheet.get_Range(worksheet.Cells[1,1],worksheet.Cells[100,100]).EntireColumn.AutoFit();
		}

		/// <summary>
		/// Same heading block as printHeadings but across 20 columns, followed by the coloured
		/// caption row for the summary layout; returns 7, the caption row.
		/// </summary>
		private int printHeadings2(Excel._Worksheet oSheet, int row)
		{
			row ++;
			int start = 1;
			oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 20]).MergeCells = true;
			oSheet.get_Range(oSheet.Cells[row,5],oSheet.Cells[row, 20]).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
			oSheet.Cells[row,5] = "Gross Profit";
			row ++;
			oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 20]).MergeCells = true;
			oSheet.get_Range(oSheet.Cells[row,5],oSheet.Cells[row, 20]).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
			oSheet.get_Range(oSheet.Cells[row,5],oSheet.Cells[row, 20]).Font.Italic=true;
			oSheet.Cells[row,5] = RaldeVikCache.getCache().RaldeVikWrapper.FranchiseName;

			row ++;
			
			oSheet.Cells[row,7] = "Date: ";
			oSheet.Cells[row,8] = System.DateTime.Today.ToShortDateString();

			row ++;
			Excel.Range r = oSheet.get_Range(oSheet.Cells[1, 1],oSheet.Cells[row, 20]);
			r.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, 1);
			r.Font.Bold = true;
			row ++;
			row ++;


			int col = start;

			Excel.Range range = oSheet.get_Range(oSheet.Cells[row,col],oSheet.Cells[row,20]);
			range.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, 1);
			oSheet.get_Range(oSheet.Cells[row,1],oSheet.Cells[1,20]).EntireColumn.AutoFit();
			range.Font.Bold = true;
			range.Select();
			
			range.HorizontalAlignment=Excel.Constants.xlLeft;
            
			range.Borders.Weight=Excel.XlBorderWeight.xlThin;
			range.Borders.LineStyle=Excel.XlLineStyle.xlContinuous;
			range.Cells.EntireColumn.AutoFit();

			Excel.Range range3 = oSheet.get_Range(oSheet.Cells[row,1],oSheet.Cells[row,20]);
			range3.Font.Bold = true;
			range3.Font.Bold = true;
			range3.Interior.Color = RaldeVikCache.getCache().RaldeVikWrapper.Colour1;
			range3.Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlContinuous;
			range3.Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlMedium;

			// Columns M to Q carry the per-card check figures written at the end of printBody2.
			oSheet.Cells[row,1] = "CLIENT";
			oSheet.Cells[row,2] = "ORDER #";
			oSheet.Cells[row,3] = "RANDS BRICK";
			oSheet.Cells[row,4] = "RANDS EXTRA";
			oSheet.Cells[row,5] = "RANDS WASTAGE";
			oSheet.Cells[row,6] = "CONSTRUCTION";
			oSheet.Cells[row,7] = "FUNDS";
			oSheet.Cells[row,8] = "LABOUR";
			oSheet.Cells[row,9] = "CARTAGE";
			oSheet.Cells[row,10] = "COMM";
			oSheet.Cells[row,11] = "OVERRIDE";
			
			oSheet.Cells[row,12] = "PROFIT";
			
			oSheet.Cells[row,13] = "TOTAL";
			oSheet.Cells[row,14] = "SALE PRICE";
			oSheet.Cells[row,15] = "OVERQUOTE";
			oSheet.Cells[row,16] = "PROFIT DIFF";
			oSheet.Cells[row,17] = "RUBBLE FU";

			return row;
		}
		
		/// <summary>
		/// Writes one job card as a main row plus a percentage row and returns the row after them,
		/// where the next card starts. Unlike printBody it reads every stock row of each job,
		/// splits stock cost into brick and extra by the job's stock_type, and counts construction,
		/// funds, labour, commission and override only when the card's paid or invoiced flags are
		/// set.
		/// </summary>
		private int printBody2(Excel._Worksheet oSheet, int row, ArrayList list, object card)
		{
			decimal totalRandsBrick = 0;
			decimal totalRandsExtra= 0;
			decimal totalRandsWastage = 0;
			decimal totalcontruction = 0;
			decimal totalfunds = 0;
			decimal totallabour = 0;
			decimal totalcartage = 0;
			decimal totalcomm = 0;
			decimal totaloverride = 0;
			decimal totalprofit = 0;
			decimal extraToOverride = 0;

			double amtPaidOverride = 0;

			Jobcard J = (Jobcard)card;

			// Only the first card moves off the caption row 7 onto row 8; later calls receive a
			// free row from the previous call.
			if (row == 7) row ++;

			oSheet.Cells[row,1] = J.title + " " + J.surname + ", " + J.first_names;

			double totalCalc = 0;
			double profitCalc = 0;
			double fuConstruction = 0;
			double Rand_Cartage_Rubble_Job = 0;

			double totalRubbleOrder = J.total_fu;
			double TotalInvoicedPetrol = 0;
            
			foreach(Jobs j in list)
			{
				// Petrol per job and its card-wide total stand in for commission when the sales
				// rep has not been invoiced.
				double RubblePetrol = 0;
				if (j.petrol_amount > 0)
				{
					RubblePetrol += j.petrol_amount;
					TotalInvoicedPetrol += RubblePetrol;
				}

				ArrayList stockList3 = RaldeVikCache.getCache().connect.retrieveAll(new Order_Stock(), "WHERE job_id = " + j.id + " AND is_rubble = 1"); 

				if (stockList3.Count > 0)
				{

					foreach(Order_Stock OS in stockList3)
					{
						if (OS.remove_from_stock_to_order == 0)
						{
							if (OS.rubble_order - OS.quantity > 0)
							{
								double Per_Unit_b = (OS.cartage + OS.price) / OS.quantity;


								// Same rubble surplus calculation as in printBody, taking the VAT
								// rate from this card directly.
								double VAT = ((OS.cartage + OS.price) / OS.quantity) / 100  * RaldeVikCache.getCache().RaldeVikWrapper.returnVAT(J);					

								VAT = (double)Math.Round((decimal)VAT, 2, MidpointRounding.AwayFromZero);

								Per_Unit_b = Per_Unit_b + VAT;  

								Rand_Cartage_Rubble_Job += Per_Unit_b * (OS.rubble_order - OS.quantity);

							}
						}
					}
				}

				double jobComm = 0;
				double jobQuote = 0;
				double fuBrick = 0;
				double GMECost_Sell = 0;
				double Total = 0;
				double ExtraCost = 0;
		
				try 
				{
					
					ArrayList stkordtempall = RaldeVikCache.getCache().connect.retrieveAll(new Order_Stock(), "WHERE job_id = " + j.id);


					if (stkordtempall.Count > 0)
					{
						Total = 0;

						// Every stock row of the job counts here, not only the first; rows removed
						// from stock are skipped.
						foreach (Order_Stock stkord in stkordtempall)
						{
							if (stkord.remove_from_stock_to_order == 0)
							{
								bool previous = true;

								if (previous)
								{
								
									if (stkord.is_rubble == 0)
									{
										// A non-rubble row that was not ordered is skipped
										// entirely, cartage included, through continue.
										if (stkord.ordered == 0)
											continue;

										if (stkord.price != j.rands_profit)
										{
											// stock_type 1 puts the bought price into brick cost;
											// any other type puts it into extra cost.
											if (j.stock_type == 1)
												GMECost_Sell += stkord.bought_price;
											else
												ExtraCost += stkord.bought_price;

										}
									}
									else 
									{
										double rubbleOrder = stkord.rubble_order;

										// Rubble rows with quantity above rubble_order add the
										// selling price for type 1, or the price less one unit's
										// price otherwise (price 100, quantity 10 gives 90); other
										// rubble rows add the bought price.
										if (stkord.quantity - rubbleOrder > 0)
										{
											if (j.stock_type == 1)
												GMECost_Sell += stkord.price;
											else
												ExtraCost += stkord.price - (stkord.price / stkord.quantity);
										}
										else
										{
											if (j.stock_type == 1)
												GMECost_Sell += stkord.bought_price;
											else
												ExtraCost += stkord.bought_price;
										}
									}
								}
								
								// Cartage counts only for rows that were ordered.
								Total += stkord.ordered == 0 ? 0 : stkord.cartage;
							}
						}
					}
				}
				catch
				{}

				if (j.fu == 1) 
				{
					fuConstruction += j.rands_labour + j.rands_commission;
					fuBrick += J.total_fu;
				}

				totalRandsBrick += (decimal)GMECost_Sell;
				totalRandsExtra += (decimal)ExtraCost;
				totalRandsWastage += (decimal)j.rands_wastage_amount_in_rands;
				// These columns count only when the card's matching flag is nonzero:
				// construction_paid, funds_paid and builder_invoiced.
				totalcontruction += (J.construction_paid == 0) ? 0 : (decimal)j.rands_construction;
				totalfunds += (J.funds_paid == 0) ? 0 : (decimal)j.rands_funds;
				totallabour += (J.builder_invoiced == 0) ? 0 : (decimal)j.rands_labour;
				totalcartage += (decimal)Total;
				

				double petrol = 0;
				// Petrol counts for the job only when the card's petrol_paid is exactly 1.
				if (J.petrol_paid == 1)
				{
					petrol += RubblePetrol;
				}

				if (j.actual_comm != 0)
				{
					// A card whose sales rep is not invoiced uses the job's paid petrol in place
					// of commission. The cells written inside this loop in columns 9, 10 and 11
					// are overwritten after the loop by the cartage, commission and override
					// subtotals.
					oSheet.Cells[row,9] = (J.sales_rep_invoiced == 0) ? petrol : j.actual_comm;
					jobComm += (J.sales_rep_invoiced == 0) ? petrol : j.actual_comm;
					totalcomm += (J.sales_rep_invoiced == 0) ? (decimal)petrol : (decimal)j.actual_comm;
				}
				else
				{
					oSheet.Cells[row,9] = (J.sales_rep_invoiced == 0) ? petrol : j.rands_commission;
					jobComm += (J.sales_rep_invoiced == 0) ? petrol : j.rands_commission;
					totalcomm += (J.sales_rep_invoiced == 0) ? (decimal)petrol : (decimal)j.rands_commission;
				}

				if (j.actual_override != 0)
				{
					totaloverride += (J.override_paid == 0) ? 0 : (decimal)j.actual_override;
					oSheet.Cells[row,10] = (J.override_paid == 0) ? 0 : j.actual_override;
				}
				else
				{
					oSheet.Cells[row,10] = (J.override_paid == 0) ? 0 : j.rands_override;
					totaloverride += (J.override_paid == 0) ? 0 : (decimal)j.rands_override;
				}
				
				if (j.actual_profit != 0)
				{
					oSheet.Cells[row,11] = j.actual_profit;
					jobQuote += j.actual_profit;
					totalprofit += (decimal)j.actual_profit;
				}
				else
				{
					oSheet.Cells[row,11] = j.rands_profit;
					totalprofit += (decimal)j.rands_profit;
					profitCalc += j.rands_profit;	
					jobQuote += j.rands_profit;

				}

				// Override values come from card fields only, so every job gives the same result;
				// the unpaid part is added to profitCalc once per job, so three jobs with override
				// 500 and 300 paid add 600. With no partial payment extraToOverride is the full
				// override_amount.
				extraToOverride = 0;
				amtPaidOverride = 0;
				if ((J.override_amount != J.override_paid_amount) && J.override_paid_amount > 0)
				{
					double amtUnpaidToAdd = J.override_amount - J.override_paid_amount;
					profitCalc += amtUnpaidToAdd;
					extraToOverride = System.Convert.ToDecimal(J.override_amount - amtUnpaidToAdd);
					amtPaidOverride = amtUnpaidToAdd;
				}
				else
				{
					extraToOverride = (decimal)J.override_amount;
				}

				profitCalc += j.actual_profit;

				// The expected total per job follows the same flags as the subtotals, with petrol
				// replacing commission when the rep is not invoiced and the override counted only
				// when paid.
				totalCalc += ExtraCost + GMECost_Sell + ((J.construction_paid == 0) ? 0 : j.rands_construction) +
					((J.funds_paid == 0) ? 0 : j.rands_funds) + ((J.builder_invoiced == 0) ? 0 : j.rands_labour) +
					j.rands_cartage + ((J.sales_rep_invoiced == 0) ? petrol : jobComm) +
					((J.override_paid == 0) ? 0 : j.rands_override) + jobQuote;
			}

			// Order number is the region prefix plus the card id.
			oSheet.Cells[row,2] = RaldeVikCache.getCache().RaldeVikWrapper.glob.region + J.id.ToString();
			oSheet.Cells[row,3] = totalRandsBrick;
			oSheet.Cells[row,4] = totalRandsExtra;
			oSheet.Cells[row,5] = totalRandsWastage;

			oSheet.Cells[row,6] = totalcontruction;
			oSheet.Cells[row,7] = (J.funds_paid == 0) ? 0 : totalfunds + (decimal)J.balanced_remaining;
			oSheet.Cells[row,8] = totallabour;
			oSheet.Cells[row,9] = totalcartage;

			oSheet.Cells[row,10] = (J.sales_rep_invoiced == 0) ? TotalInvoicedPetrol : J.total_com;

			string overrideToSum = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(extraToOverride.ToString());

			// An unpaid override shows 0 in both the row and the grand total.
			oSheet.Cells[row,11] = (J.override_paid == 0) ? 0 : System.Convert.ToDecimal(System.Convert.ToDouble(overrideToSum));
			oSheet.Cells[row,12] = J.profit;

			FinaltotalRandsBrick += totalRandsBrick;
			FinalTotalRandsExtra += totalRandsExtra;
			FinaltotalRandsWastage += totalRandsWastage;
			Finaltotalcontruction += totalcontruction;
			Finaltotalfunds += (J.funds_paid == 0) ? 0 : totalfunds + (decimal)J.balanced_remaining;
			Finaltotallabour += totallabour;
			Finaltotalcartage += totalcartage;
			Finaltotalcomm += (J.sales_rep_invoiced == 0) ? (decimal)TotalInvoicedPetrol : (decimal)J.total_com;
			Finaltotaloverride += (J.override_paid == 0) ? 0 : (decimal)J.override_amount - (decimal)amtPaidOverride;
			Finaltotalprofit += (decimal)J.profit;
            
			row++;

			// Percentages of the sale price as in printBody; column E is left blank, and a zero
			// sale price throws DivideByZeroException.
			oSheet.Cells[row,3] = (totalRandsBrick / (decimal)J.sale_price) * 100 + "%";
			oSheet.Cells[row,4] = (totalRandsExtra / (decimal)J.sale_price) * 100 + "%";
			oSheet.Cells[row,6] = (totalcontruction / (decimal)J.sale_price) * 100+ "%";
			oSheet.Cells[row,7] = (J.funds_paid == 0) ? "0.00%" : ((totalfunds + (decimal)J.balanced_remaining) / (decimal)J.sale_price) * 100+ "%";
			oSheet.Cells[row,8] = (totallabour / (decimal)J.sale_price) * 100+ "%";
			oSheet.Cells[row,9] = (totalcartage / (decimal)J.sale_price) * 100+ "%";
			oSheet.Cells[row,10] = (J.sales_rep_invoiced == 0) ? ((TotalInvoicedPetrol > 0) ? ((decimal)TotalInvoicedPetrol / (decimal)J.sale_price) * 100+ "%" : "0.00%") : ((decimal)J.total_com / (decimal)J.sale_price) * 100+ "%";
			oSheet.Cells[row,11] = (J.override_paid == 0) ? "0.00%" : ((decimal)J.override_amount / (decimal)J.sale_price) * 100+ "%";
			oSheet.Cells[row,12] = ((decimal)J.profit / (decimal)J.sale_price) * 100+ "%";

			Excel.Range rang;
			// Borders run from row 8 to this percentage row across all 20 columns on every call.
			rang = oSheet.get_Range(oSheet.Cells[8,1],oSheet.Cells[row,20]);
			rang.HorizontalAlignment=Excel.Constants.xlLeft;
			rang.Borders.Weight=Excel.XlBorderWeight.xlThin;
			rang.Borders.LineStyle=Excel.XlLineStyle.xlContinuous;

			// The percentage row is shaded light grey from column L to T.
			rang = oSheet.get_Range(oSheet.Cells[row,12],oSheet.Cells[row,20]);
			rang.Interior.Color = Color.LightGray;

			row++;

			// Bolds and boxes columns A and B for the next 11 rows, which later cards then write
			// their client and order number into.
			rang= oSheet.get_Range(oSheet.Cells[row,1],oSheet.Cells[row + 10,2]);
			rang.HorizontalAlignment=Excel.Constants.xlLeft;
			rang.Borders.Weight=Excel.XlBorderWeight.xlThin;
			rang.Borders.LineStyle=Excel.XlLineStyle.xlContinuous;
			rang.Font.Bold = true;

            

			// row now sits two below the main row, so row − 2 addresses the card's main row.
			string rowN = (row-2).ToString(); 
			// TOTAL adds brick, extra, construction, funds, labour, cartage, commission, override
			// and profit (C, D and F to L) and leaves out wastage in E.
			string formula = "=SUM(C" + rowN + "+D" + rowN + "+F" + rowN + "+G" + rowN + "+H" + rowN + "+I" + rowN + "+J" + rowN + "+K" + rowN + "+L" + rowN + ")";
			oSheet.Cells[row-2,13] = formula;
			oSheet.Cells[row-2,14] = J.sale_price;
			// OVERQUOTE is sale price minus that total, computed by Excel.
			oSheet.Cells[row-2,15] = "=N" + (row-2) + "-M" + (row-2);
			oSheet.Cells[row-2,16] = J.profit - profitCalc;
			oSheet.Cells[row-2,17] = Rand_Cartage_Rubble_Job;

			return row;
		}

        private void button3_Click(object sender, EventArgs e)
        {
            // The work-in-progress cut-off is the third picker's day as yyyy-MM-dd.
            string date = dateTimePicker4.Value.ToString("yyyy-MM-dd");

            WIP(date);
        }

        /// <summary>
        /// Lists every open order at the given date with its sale and contract figures, payments up
        /// to the date, balance, brick value and cartage value, then a row of column totals.
        /// </summary>
        private void WIP(string date)
        {
            Excel.Application excelApp = new Excel.ApplicationClass();
            Excel._Workbook workbook = excelApp.Workbooks.Add(System.Reflection.Missing.Value);
            Excel._Worksheet worksheet = (Excel._Worksheet)workbook.ActiveSheet;

            int row = 1;
            int col = 1;

            worksheet.Cells[row, col++] = "ORDER#";
            worksheet.Cells[row, col++] = "CONTRACT DATE";
            worksheet.Cells[row, col++] = "COMPLETION DATE";
            worksheet.Cells[row, col++] = "SALE PRICE";
            worksheet.Cells[row, col++] = "VAT";
            worksheet.Cells[row, col++] = "CONTRACT PRICE";
            worksheet.Cells[row, col++] = "PAID";
            worksheet.Cells[row, col++] = "BALANCE";
            worksheet.Cells[row, col++] = "BRICK VALUE";
            worksheet.Cells[row, col++] = "CARTAGE VALUE";

            col = 1;

            row ++;

            // AND binds tighter than OR, so a card qualifies when contracted before the date and
            // completed after it, or contracted before it with an empty completion date; deleted
            // cards are left out of both groups.
            ArrayList ar = RaldeVikCache.getCache().connect.retrieveAll(new Jobcard(), "WHERE completion_date >'" + date +
                "' AND contract_date < '" + date + "' AND deleted = 'no' OR contract_date < '" + date + "' AND completion_date = '' AND deleted = 'no'");

            foreach (Jobcard j in ar)
            {
                col = 1;
                worksheet.Cells[row, col++] = j.id;
                worksheet.Cells[row, col++] = j.contract_date;
                worksheet.Cells[row, col++] = j.completion_date;
                worksheet.Cells[row, col++] = j.sale_price;
                worksheet.Cells[row, col++] = j.vat;
                worksheet.Cells[row, col++] = j.contract_price;

                // Outside LIKE the % is not a wildcard, so it is compared as part of the date
                // string.
                ArrayList payments = RaldeVikCache.getCache().connect.retrieveAll(new Payments(), "WHERE jobcard = " + j.id +
                    " AND date <= '" + date + "%'");

                double paid = 0;

                foreach (Payments p in payments)
                {
                   paid +=  p.amount;
                }

                // Paid is capped at the contract price: 12000 paid against a 10000 contract shows
                // 10000.
                worksheet.Cells[row, col++] = paid > j.contract_price ? j.contract_price : paid;

                ArrayList jobs = RaldeVikCache.getCache().connect.retrieveAll(new Jobs(), "WHERE deleted ='no' AND `order` = " + j.id);

                double value = 0;
                double cartage = 0;

                foreach (Jobs job in jobs)
                {

                    // For stock_type 2 the values come from stock_as_is rows: cartage rows add
                    // their rands_brick to cartage, and other rows that are not profit-only add
                    // rands_brick times the job quantity (50 × 4 gives 200). Other jobs use their
                    // own rands_brick and rands_cartage.
                    if (job.stock_type == 2)
                    {
                        ArrayList extras = RaldeVikCache.getCache().connect.retrieveAll(new stock_as_is(), "WHERE job_id = " + job.id);

                        foreach (stock_as_is a in extras)
                        {
                            if (a.is_cartage == 1)
                                cartage += a.rands_brick;
                            else
                                if (a.profit_only == 0)
                                {
                                    value += a.rands_brick * job.quantity;
                                }

                        }
                    }
                    else
                    {
                        value += job.rands_brick;
                        cartage += job.rands_cartage;
                    }
                }

                // Balance is the contract price in column F minus paid in column G, computed by
                // Excel.
                worksheet.Cells[row, col++] = "=SUM(F" + row + "-G" + row + ")";
                worksheet.Cells[row, col++] = value;
                // col is not advanced here, so cartage ends in column J.
                worksheet.Cells[row, col] = cartage;

                row++;

            }

            // Borders the header and data rows A to J and puts a medium line under the last data
            // row.
            Excel.Range range3 = worksheet.get_Range(worksheet.Cells[1, 1], worksheet.Cells[row - 1, 10]);
            range3.Borders.Weight = Excel.XlBorderWeight.xlThin;
            range3.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
            range3.Cells.EntireColumn.AutoFit();
            range3.EntireColumn.AutoFit();
            range3.Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlContinuous;
            range3.Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlMedium;

            col = 3;

            // Totals sum columns D to J from row 2 to the last data row; the TOTALS label sits in
            // column C.
            worksheet.Cells[row, col++] = "TOTALS:";
            worksheet.Cells[row, col++] = "=SUM(D2:D" + (row-1) + ")";
            worksheet.Cells[row, col++] = "=SUM(E2:E" + (row-1) + ")";
            worksheet.Cells[row, col++] = "=SUM(F2:F" + (row-1) + ")";
            worksheet.Cells[row, col++] = "=SUM(G2:G" + (row-1) + ")";
            worksheet.Cells[row, col++] = "=SUM(H2:H" + (row-1) + ")";
            worksheet.Cells[row, col++] = "=SUM(I2:I" + (row-1) + ")";
            worksheet.Cells[row, col++] = "=SUM(J2:J" + (row-1) + ")";

            excelApp.Visible = true;
        }
	}
}
