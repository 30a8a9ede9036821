/*
 * Builds a completed-jobs spreadsheet in Excel for the date range picked on a small form. When the
 * Report button is clicked, createReport queries the job cards completed in that range and loads
 * every employee with the Builder role into the builders table. It then writes a title block
 * through printHeadings and the job rows through printBody. printBody groups jobs by their primary
 * builder, opening each group with a banner from printheadings and closing it with SUM formulas,
 * then lists jobs with no known builder under an unallocated banner and ends with grand totals.
 * The builders table is shared state that createReport must fill before printBody,
 * primaryBuilderID and printheadings read it, and row numbers pass from one writer to the next as
 * return values.
 */
namespace RaldeVik.Reports
{
using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Microsoft.Win32;
	using Microsoft.Office.Interop.Excel;
	using RaldeVik.Qservice;
	using RaldeVik.Cache;

	/// <summary>
	/// Dialog with From and To date pickers; Exit is the form's cancel button, so Escape closes it,
	/// and Report runs createReport.
	/// </summary>
	public class CompletedJobReport : System.Windows.Forms.Form
	{
		/// <summary>
		/// Maps employee id to Employee for each Builder-role employee; it is null until
		/// createReport first runs and is rebuilt on every run, so the printing helpers depend on
		/// that call having happened first.
		/// </summary>
		public Hashtable builders;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Upper bound of the completion-date filter; only its date part goes into the query,
		/// compared with &lt;=.
		/// </summary>
		private System.Windows.Forms.DateTimePicker dtpTo;
		private System.Windows.Forms.DateTimePicker dtpFrom;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.Button btnReport;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public CompletedJobReport()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public void createReport()
		{
			// Both bounds are formatted as yyyy-MM-dd text and compared inclusively, and deleted
			// job cards are left out; the SQL ordering by the builders text is later replaced by
			// printBody's sort on primary builder id.
			String where = "WHERE completion_date >= '"+dtpFrom.Value.ToString("yyyy-MM-dd")+"' AND completion_date <= '"+dtpTo.Value.ToString("yyyy-MM-dd")+"' AND deleted = 'no' ORDER by builders ASC";

			// If this is empty, printBody still writes a subtotal row, the unallocated banner and
			// the grand totals.
			ArrayList list = RaldeVikCache.getCache().connect.retrieveAll(new Jobcard(), where);

			Microsoft.Office.Interop.Excel.Application oXL;
			_Workbook oWB;
			_Worksheet oSheet;

			// Starts a new Excel instance, which is only made visible once all rows are written.
			oXL = new ApplicationClass();
			oWB = (_Workbook)oXL.Workbooks.Add(Type.Missing);
			oSheet = (_Worksheet)oWB.ActiveSheet;

			// The query has no deleted filter, so deleted builders are loaded too and
			// printheadings can mark them; job cards naming only other employees fall into the
			// unallocated group.
			ArrayList buildersdb = RaldeVikCache.getCache().connect.retrieveAll(new Employee(), "WHERE employee_role = 'Builder'");
			builders = new Hashtable();
			foreach(Employee builder in buildersdb)
			{
				// Hashtable.Add throws on a duplicate key, so two employees with the same id would
				// abort the report here.
				builders.Add(builder.id, builder);
			}

			try
			{
				// Zoom must be false for the FitToPages settings to take effect, fitting the sheet
				// to one page wide and up to ten tall on landscape A4; any failure in this block
				// is ignored so the report still builds.
				oSheet.PageSetup.Zoom = false;
				oSheet.PageSetup.FitToPagesWide = 1;
				oSheet.PageSetup.FitToPagesTall = 10;
				oSheet.PageSetup.Orientation = XlPageOrientation.xlLandscape;
				oSheet.PageSetup.PaperSize = XlPaperSize.xlPaperA4;
			}
			catch(Exception)
			{
			}

			// Rows are 1-based Excel row numbers; each writer takes the next free row and returns
			// the one after its output.
			int row = 1;

			// Called with 1, printHeadings returns 6, so printBody's first banner lands on row 7.
			row = printHeadings(oSheet,row);
			row = printBody(oSheet,row,list);

			// Switch control back to Excel. 
			oXL.Visible = true;
			// Visible and UserControl hand the workbook to the user, so Excel stays open after
			// this method ends; the logo and column fitting below run on the open workbook.
			oXL.UserControl = true;

			// Check if the logo file exists
			try
			{

				Bitmap myBitmap = new Bitmap(RaldeVik.Properties.Resources.Logo);
				// The logo is optional: it is placed only if Logo.jpg exists under the configured
				// folder and subdirectory, at 5,5 points with a 180 by 60 size, and any error is
				// swallowed.
				if(System.IO.File.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations+RaldeVikCache.getCache().RaldeVikWrapper.subDirectory+"\\Logo.jpg"))
				{
					oSheet.Shapes.AddPicture(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations+RaldeVikCache.getCache().RaldeVikWrapper.subDirectory+"\\Logo.jpg",Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue,5f,5f,180f,60f);
				}
			}
			catch
			{
			}

			// Column widths are fitted last, over columns A to CV, once all text is in place.
			oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[100, 100]).EntireColumn.AutoFit();
		}

		/// <summary>
		/// Writes the report title block and returns the next row. Called with 1, it writes the
		/// title on row 2 and the franchise name on row 3, each merged and centred across E to K,
		/// the date label and value on row 4 in G and H, then boxes A1:K5 in bold and returns 6,
		/// leaving row 5 blank. Not the same as printheadings, which writes a builder group banner.
		/// </summary>
		private int printHeadings(_Worksheet oSheet,int row)
		{
			row++;

			int coll = 1;

			oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 11]).MergeCells = true;
			oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 11]).HorizontalAlignment = XlHAlign.xlHAlignCenter;
			oSheet.Cells[row, 5] = "Completed Jobs Report";
			row++;
			oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 11]).MergeCells = true;
			oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 11]).HorizontalAlignment = XlHAlign.xlHAlignCenter;
			oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 11]).Font.Italic = true;
			oSheet.Cells[row, 5] = RaldeVikCache.getCache().RaldeVikWrapper.FranchiseName;
			row++;
			oSheet.Cells[row, 7] = "Date: ";
			// Shows today's date in the current culture's short format, not the selected report
			// range.
			oSheet.Cells[row, 8] = DateTime.Today.ToShortDateString();
			row++;
			Microsoft.Office.Interop.Excel.Range range = oSheet.get_Range(oSheet.Cells[1,1], oSheet.Cells[row, 11]);
			range.BorderAround(XlLineStyle.xlContinuous,XlBorderWeight.xlThin,XlColorIndex.xlColorIndexAutomatic,1);
			range.Font.Bold = true;
			row++;

			return row;
		}
		
		/// <summary>
		/// Writes grouped job rows, subtotals and the grand totals starting below row, and returns
		/// the row that holds the grand totals.
		/// </summary>
		private int printBody(_Worksheet oSheet,int row, ArrayList list)
		{
			row++;
			// Builder id of the group being written; 0 before the first group, so no subtotal is
			// written ahead of the first banner.
			int employee = 0;
			double amtrs = 0;
			double smtrs = 0;
			// Job count of the current group, written in column A of its subtotal row.
			int counter = 0;
			// Grand totals over both builder groups and the unallocated group, written as plain
			// values on the last row rather than as formulas.
			double TOTjobs = 0;
			
			double TOTamtrs = 0;
			double TOTsmtrs = 0;
			double TOTsalePrice = 0;
			double TOTcontractPrice = 0;
			double TOTvat = 0;
			double TOTpaymentmade = 0;
			double TOTpaymentdue = 0;

			// Sorts the job cards by primary builder id so each builder's jobs sit together; keys
			// and sorted are reordered together, so each job keeps its key. Array.Sort is not
			// stable, so jobs of one builder are not guaranteed to keep the query order. Jobs with
			// key 0 sort first but are diverted to the unallocated list below.
			int[] keys = new int[list.Count];
			for(int k = 0; k < list.Count; k++)
				keys[k] = primaryBuilderID((Jobcard)list[k]);
			object[] sorted = list.ToArray();
			Array.Sort(keys, sorted);
			list = new ArrayList(sorted);

			ArrayList pendingJobs = new ArrayList();
			// First data row of the current group and the top of each SUM range; 9 because
			// printBody starts at 7 after printHeadings returns 6, with the banner on 7 and column
			// headings on 8.
			int heading = 9;
			foreach(Jobcard order in list)
			{
				// Jobs with no builders text go to the unallocated group, written after all
				// builder groups.
				if(order.builders == null || order.builders == "")
				{
					pendingJobs.Add(order);
					continue;
				}

				int col = 1;

				Employee primaryEmployee = null;

				// The builders text holds semicolon-separated ids; the last one that parses to a
				// positive number and is a known builder wins, the same rule primaryBuilderID uses
				// for the sort, so grouping matches the order. For "3;12;x" with both known this
				// gives 12, with only 3 known it gives 3.
				string[] employees = order.builders.Split(';');

				foreach(string builderID in employees)
				{
					int id = 0;
					Int32.TryParse(builderID,out id);
					if(id > 0)
					{
						Employee builder = (Employee)builders[id];
						if(builder != null)
						{
							primaryEmployee = builder;
						}
					}
				}

				int employeeID = 0;
				if(primaryEmployee != null)
					employeeID = primaryEmployee.id;

				// Builders text that names no known builder also sends the job to the unallocated
				// group.
				if(employeeID == 0)
				{
					pendingJobs.Add(order);
					continue;
				}

				// A new primary builder: close the previous group with a subtotal row, then open
				// this one with a banner and column headings.
				if(employee != employeeID)
				{
					if(employee != 0)
					{
						// Subtotal row: job count in A and SUM formulas over the group's rows for
						// metres in C and D and money in F to J; E and K are not summed. If the
						// first group's jobs fill rows 9 to 11, row 12 gets =SUM(C9:C11).
						oSheet.Cells[row,1] = counter;
						oSheet.Cells[row,3] = "=SUM(C"+heading+":C"+(row-1)+")";
						oSheet.Cells[row,4] = "=SUM(D"+heading+":D"+(row-1)+")";
						oSheet.Cells[row,6] = "=SUM(F"+heading+":F"+(row-1)+")";
						oSheet.Cells[row,7] = "=SUM(G"+heading+":G"+(row-1)+")";
						oSheet.Cells[row,8] = "=SUM(H"+heading+":H"+(row-1)+")";
						oSheet.Cells[row,9] = "=SUM(I"+heading+":I"+(row-1)+")";
						oSheet.Cells[row,10] = "=SUM(J"+heading+":J"+(row-1)+")";
				
						oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 11]).HorizontalAlignment = XlHAlign.xlHAlignLeft;
						oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 11]).Font.Bold = true;
						row++;
						// For later groups heading points at the new banner row; SUM ignores the
						// text in the banner and column-heading rows, so only job rows add up.
						heading = row;
					}
					// printheadings uses two rows and returns the first job row of the new group.
					row = printheadings(oSheet,row,employeeID);
					employee = employeeID;
					amtrs = 0;
					smtrs = 0;
					counter = 0;
				}

				string orderID = "";
				string client = "";
				string address = "";
				string suburb = "";
				string metres = "";
				string salvage = "";
				string completion = "";

				string supplierProducts = "";
				string approval = order.starting_date;
				string estimate = "";
				string deadline = "";
				string due = "";
				string pending = "";

				if(order != null)
				{
					// Order number is the configured region text followed by the job card id.
					orderID = RaldeVikCache.getCache().RaldeVikWrapper.glob.region+order.id.ToString();
					client = order.title+","+order.surname+", "+order.first_names;
					address = order.street_number+order.street_name;
					suburb = order.town+" "+order.suburb;
					metres = order.actual_metres.ToString();
					salvage = order.salvage_metres.ToString();
					completion = order.approval_date;

					estimate = order.bricks_on_site_date;
					deadline = order.due_date;
					due = order.starting_date;
					pending = order.pending_until_date;
					supplierProducts = "";

					amtrs+=order.actual_metres;
					smtrs+=order.salvage_metres;

					ArrayList jobs = RaldeVikCache.getCache().connect.retrieveAll(new Jobs(),"WHERE deleted = 'no' AND `order` = "+order.id);
					ArrayList products = new ArrayList();
					foreach(Jobs j in jobs)
					{
						StockWrapper stock = (StockWrapper)RaldeVik.Cache.RaldeVikCache.getCache().RaldeVikWrapper.Stock[j.stock];
						if(stock != null)
						{
							if(products.Count > 0)
							{
								bool add = true;
								foreach(int productType in products)
								{
									if(productType == stock.stock.stock_type)
									{
										add = false;
										break;
									}
								}
								StockTypeWrapper type = (StockTypeWrapper)RaldeVik.Cache.RaldeVikCache.getCache().RaldeVikWrapper.StockTypes[stock.stock.stock_type];
								if(add)
								{
									if(type != null)
										supplierProducts = supplierProducts + type.stockType.name + "\n";
								}
								if(type != null)
								{
									products.Add(stock.stock.stock_type);
								}
							}
							else
							{
								StockTypeWrapper type = (StockTypeWrapper)RaldeVik.Cache.RaldeVikCache.getCache().RaldeVikWrapper.StockTypes[stock.stock.stock_type];
								if(type != null)
								{
									supplierProducts = supplierProducts + type.stockType.name + "\n";
									products.Add(stock.stock.stock_type);
								}
							}
						}
					}
				}

				if(employeeID != 0)
				{
					counter++;
					// Eleven cells A to K in the order of printheadings' column headings; metres
					// and salvage go in as text, and column E joins the completion and approval
					// dates with a dash.
					oSheet.Cells[row,col++] = orderID;
					oSheet.Cells[row,col++] = client;
					
					oSheet.Cells[row,col++] = metres;
					oSheet.Cells[row,col++] = salvage;
					oSheet.Cells[row,col++] = order.completion_date+"-"+order.approval_date;
					
					oSheet.Cells[row,col++] = order.sale_price;
					oSheet.Cells[row,col++] = order.vat;
					oSheet.Cells[row,col++] = order.contract_price;
					oSheet.Cells[row,col++] = order.payment_made;
					oSheet.Cells[row,col++] = order.payment_due;
					oSheet.Cells[row,col++] = order.allocated_to;

					// Grand totals are summed here in code, so they include every written job row
					// of both groups.
					TOTjobs++;
					TOTamtrs+=order.actual_metres;
					TOTpaymentmade+=order.payment_made;
					TOTsalePrice+=order.sale_price;
					TOTsmtrs+=order.salvage_metres;
					TOTcontractPrice+=order.contract_price;
					TOTvat+=order.vat;
					TOTpaymentdue+=order.payment_due;

					// The bordered range also covers the next row, which is then filled by the
					// next job or the subtotal and keeps those borders.
					Microsoft.Office.Interop.Excel.Range range = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row+1, 11]);
					range.BorderAround(XlLineStyle.xlContinuous,XlBorderWeight.xlThin,XlColorIndex.xlColorIndexAutomatic,1);
					range.HorizontalAlignment = Constants.xlLeft;
					range.VerticalAlignment = XlVAlign.xlVAlignCenter;
					range.Borders.Weight = XlBorderWeight.xlThin;
                    range.Borders.LineStyle = XlLineStyle.xlContinuous;
					range.Cells.EntireColumn.AutoFit();

					row++;
				}
			}

			int i = 0;

			// Closes the last builder group; this runs even when no job had a known builder,
			// writing a count of 0.
			oSheet.Cells[row,1] = counter;
			oSheet.Cells[row,3] = "=SUM(C"+heading+":C"+(row-1)+")";
			oSheet.Cells[row,4] = "=SUM(D"+heading+":D"+(row-1)+")";
			oSheet.Cells[row,6] = "=SUM(F"+heading+":F"+(row-1)+")";
			oSheet.Cells[row,7] = "=SUM(G"+heading+":G"+(row-1)+")";
			oSheet.Cells[row,8] = "=SUM(H"+heading+":H"+(row-1)+")";
			oSheet.Cells[row,9] = "=SUM(I"+heading+":I"+(row-1)+")";
			oSheet.Cells[row,10] = "=SUM(J"+heading+":J"+(row-1)+")";
				
			oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 11]).HorizontalAlignment = XlHAlign.xlHAlignLeft;
			oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 11]).Font.Bold = true;
			row++;
			heading = row;

			// Unallocated group: id 0 gives the orange STARTING DATE NOT ALLOCATED TO BUILDER
			// banner, written even when pendingJobs is empty.
			row = printheadings(oSheet,row,0);
			amtrs = 0;
			smtrs = 0;
			counter = 0;
			// Same row layout and grand-total accumulation as the builder rows but with no
			// grouping; jobs keep the order they had after the sort.
			foreach(Jobcard order in pendingJobs)
			{
				int col = 1;

				Employee primaryEmployee = null;

				string[] employees = (order.builders ?? "").Split(';');

				i++;
				string orderID = "";
				string client = "";
				string address = "";
				string suburb = "";
				string metres = "";
				string salvage = "";
				string completion = "";

				string supplierProducts = "";
				string estimate = "";
				string deadline = "";
				string due = "";
				string approval = order.starting_date;
				string pending = "";

				if(order != null)
				{
					orderID = RaldeVikCache.getCache().RaldeVikWrapper.glob.region+order.id.ToString();
					client = order.title+","+order.surname+", "+order.first_names;
					address = order.street_number+order.street_name;
					suburb = order.town+" "+order.suburb;
					metres = order.actual_metres.ToString();
					salvage = order.salvage_metres.ToString();
					completion = order.approval_date;

					estimate = order.bricks_on_site_date;
					deadline = order.due_date;
					due = order.starting_date;
					pending = order.pending_until_date;
					supplierProducts = "";

					amtrs+=order.actual_metres;
					smtrs+=order.salvage_metres;

					ArrayList jobs = RaldeVikCache.getCache().connect.retrieveAll(new Jobs(),"WHERE deleted = 'no' AND `order` = "+order.id);
					ArrayList products = new ArrayList();
					foreach(Jobs j in jobs)
					{
						StockWrapper stock = (StockWrapper)RaldeVik.Cache.RaldeVikCache.getCache().RaldeVikWrapper.Stock[j.stock];
						if(stock != null)
						{
							if(products.Count > 0)
							{
								bool add = true;
								foreach(int productType in products)
								{
									if(productType == stock.stock.stock_type)
									{
										add = false;
										break;
									}
								}
								StockTypeWrapper type = (StockTypeWrapper)RaldeVik.Cache.RaldeVikCache.getCache().RaldeVikWrapper.StockTypes[stock.stock.stock_type];
								if(add)
								{
									if(type != null)
										supplierProducts = supplierProducts + type.stockType.name + "\n";
								}
								if(type != null)
								{
									products.Add(stock.stock.stock_type);
								}
							}
							else
							{
								StockTypeWrapper type = (StockTypeWrapper)RaldeVik.Cache.RaldeVikCache.getCache().RaldeVikWrapper.StockTypes[stock.stock.stock_type];
								if(type != null)
								{
									supplierProducts = supplierProducts + type.stockType.name + "\n";
									products.Add(stock.stock.stock_type);
								}
							}
						}
					}
				}

				counter++;
				oSheet.Cells[row,col++] = orderID;
				oSheet.Cells[row,col++] = client;
				
				oSheet.Cells[row,col++] = metres;
				oSheet.Cells[row,col++] = salvage;
				oSheet.Cells[row,col++] = order.completion_date+"-"+order.approval_date;
				
				
				oSheet.Cells[row,col++] = order.sale_price;
				oSheet.Cells[row,col++] = order.vat;
				oSheet.Cells[row,col++] = order.contract_price;
				oSheet.Cells[row,col++] = order.payment_made;
				oSheet.Cells[row,col++] = order.payment_due;
				oSheet.Cells[row,col++] = order.allocated_to;

				TOTjobs++;
				TOTamtrs+=order.actual_metres;
				TOTpaymentmade+=order.payment_made;
				TOTsalePrice+=order.sale_price;
				TOTsmtrs+=order.salvage_metres;
				TOTcontractPrice+=order.contract_price;
				TOTvat+=order.vat;
				TOTpaymentdue+=order.payment_due;

				Microsoft.Office.Interop.Excel.Range range = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row+1, 11]);
				range.BorderAround(XlLineStyle.xlContinuous,XlBorderWeight.xlThin,XlColorIndex.xlColorIndexAutomatic,1);
				range.HorizontalAlignment = Constants.xlLeft;
				range.VerticalAlignment = XlVAlign.xlVAlignCenter;
				range.Borders.Weight = XlBorderWeight.xlThin;
                range.Borders.LineStyle = XlLineStyle.xlContinuous;
				range.Cells.EntireColumn.AutoFit();
				row++;
			}
			// A subtotal is written only when there were unallocated jobs, so an empty group ends
			// at its column headings.
			if(pendingJobs.Count > 0)
			{
				oSheet.Cells[row,1] = counter;
				oSheet.Cells[row,3] = "=SUM(C"+heading+":C"+(row-1)+")";
				oSheet.Cells[row,4] = "=SUM(D"+heading+":D"+(row-1)+")";
				oSheet.Cells[row,6] = "=SUM(F"+heading+":F"+(row-1)+")";
				oSheet.Cells[row,7] = "=SUM(G"+heading+":G"+(row-1)+")";
				oSheet.Cells[row,8] = "=SUM(H"+heading+":H"+(row-1)+")";
				oSheet.Cells[row,9] = "=SUM(I"+heading+":I"+(row-1)+")";
				oSheet.Cells[row,10] = "=SUM(J"+heading+":J"+(row-1)+")";
				
				oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 11]).HorizontalAlignment = XlHAlign.xlHAlignLeft;
				oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 11]).Font.Bold = true;
				row++;
			}
			// Leaves one blank row before the grand-total header.
			heading = row;
			row++;
			int coll = 1;
			// Blank labels in B, E and K keep JOBS, AMTRS, SMTRS and the money labels above the
			// matching total columns.
			oSheet.Cells[row,coll++] = "JOBS";
			oSheet.Cells[row,coll++] = "";
			oSheet.Cells[row,coll++] = "AMTRS";
			oSheet.Cells[row,coll++] = "SMTRS";
			oSheet.Cells[row,coll++] = "";
			oSheet.Cells[row,coll++] = "SALE PRICE";
			oSheet.Cells[row,coll++] = "VAT";
			oSheet.Cells[row,coll++] = "TOTAL";
			oSheet.Cells[row,coll++] = "RECEIVED";
			oSheet.Cells[row,coll++] = "BALANCE";
			oSheet.Cells[row,coll] = "";
			Microsoft.Office.Interop.Excel.Range title = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 11]);
			title.BorderAround(XlLineStyle.xlContinuous,XlBorderWeight.xlThin,XlColorIndex.xlColorIndexAutomatic,1);
			title.Font.Bold = true;
			title.Interior.Color = Color.Gray;
			title.HorizontalAlignment = Constants.xlLeft;
			title.Borders.Weight = XlBorderWeight.xlThin;
			title.Borders.LineStyle = Constants.xlContinuous;
			title.Cells.EntireColumn.AutoFit();

			// coll ends at 11, so this restyles the same A to K range, adding white text on the
			// grey fill.
			title = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, coll]);
			title.BorderAround(XlLineStyle.xlContinuous,XlBorderWeight.xlThin,XlColorIndex.xlColorIndexAutomatic,1);
			title.Font.Bold = true;
			title.HorizontalAlignment = Constants.xlLeft;
			title.Borders.Weight = XlBorderWeight.xlThin;
			title.Borders.LineStyle = Constants.xlContinuous;
			title.Cells.EntireColumn.AutoFit();
			title.Interior.Color = Color.Gray;
			title.Font.Color = Color.White;
			
			row++;
			title = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 11]);
			title.BorderAround(XlLineStyle.xlContinuous,XlBorderWeight.xlThin,XlColorIndex.xlColorIndexAutomatic,1);
			title.Font.Bold = true;
			title.HorizontalAlignment = Constants.xlLeft;
			title.Borders.Weight = XlBorderWeight.xlThin;
			title.Borders.LineStyle = Constants.xlContinuous;
			title.Cells.EntireColumn.AutoFit();

			// Totals row under the header; B, E and K stay empty and this row number is returned.
			oSheet.Cells[row,1] = TOTjobs;
			oSheet.Cells[row,3] = TOTamtrs;
			oSheet.Cells[row,4] = TOTsmtrs;
			
			oSheet.Cells[row,6] = TOTsalePrice;
			oSheet.Cells[row,7] = TOTvat;
			oSheet.Cells[row,8] = TOTcontractPrice;
			oSheet.Cells[row,9] = TOTpaymentmade;
			oSheet.Cells[row,10] = TOTpaymentdue;
			
			return row;
		}

		/// <summary>
		/// Returns the id of the last entry in the semicolon-separated builders text that parses to
		/// a positive integer and is present in builders, or 0 when none is, including for null or
		/// empty text. For "5;;9" with 9 unknown it returns 5. Needs builders filled by
		/// createReport.
		/// </summary>
		private int primaryBuilderID(Jobcard order)
		{
			int employeeID = 0;
			foreach(string builderID in (order.builders ?? "").Split(';'))
			{
				int id = 0;
				Int32.TryParse(builderID,out id);
				if(id > 0 && builders[id] != null)
					employeeID = id;
			}
			return employeeID;
		}

		/// <summary>
		/// Writes a banner row merged across A to K and a column heading row below it, returning
		/// row + 2. A positive id shows the builder's name on a red fill, with a marker if its
		/// deleted flag is anything but "no"; 0 shows the unallocated label on orange, and -1 and
		/// -2 other labels on black and tomato.
		/// </summary>
		private int printheadings(_Worksheet oSheet,int row,int employee)
		{
			int startrow = row;
			int coll = 1;
			string builder = "";
			Employee b = (Employee)builders[employee];
			if(b != null)
			{
				builder = b.employee_name;
				if(b.deleted != "no")
					builder+="**********DELETED FROM SYTEM**********";
			}
			else if(employee == 0)
				builder = "STARTING DATE NOT ALLOCATED TO BUILDER";
			else if(employee == -1)
				builder = "NO STARTING DATE";
			else if(employee == -2)
				builder = "PENDING";

			oSheet.Cells[row,1] = builder;
			Microsoft.Office.Interop.Excel.Range title = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 11]);
			title.BorderAround(XlLineStyle.xlContinuous,XlBorderWeight.xlThin,XlColorIndex.xlColorIndexAutomatic,1);
			title.Font.Bold = true;
			title.MergeCells = true;
			title.Interior.Color = Color.Gray;
			title.HorizontalAlignment = Constants.xlLeft;
			title.Borders.Weight = XlBorderWeight.xlThin;
			title.Borders.LineStyle = Constants.xlContinuous;
			title.Cells.EntireColumn.AutoFit();

			// The unallocated case is chosen by label text and the others by id, replacing the
			// grey fill set above.
			if(builder == "STARTING DATE NOT ALLOCATED TO BUILDER")
				title.Interior.Color = Color.Orange;
			else if(employee > 0)
				title.Interior.Color = Color.FromArgb(219,37,0);
			else if(employee == -1)
				title.Interior.Color = Color.Black;
			else if(employee == -2)
				title.Interior.Color = Color.Tomato;

			title.Font.Color = Color.White;
			
			row++;
			oSheet.Cells[row,coll++] = "ORDER#";
			oSheet.Cells[row,coll++] = "CLIENT";
			oSheet.Cells[row,coll++] = "AMTRS";
			oSheet.Cells[row,coll++] = "SMTRS";
													
			oSheet.Cells[row,coll++] = "COMPLETION DATE";
													
			oSheet.Cells[row,coll++] = "SALE PRICE";
			oSheet.Cells[row,coll++] = "VAT";
			oSheet.Cells[row,coll++] = "TOTAL";
			oSheet.Cells[row,coll++] = "RECEIVED";
			oSheet.Cells[row,coll++] = "BALANCE";
			// Column K header; coll stays at 11, so the styled range below spans A to K.
			oSheet.Cells[row,coll] = "SALESMAN";
			title = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, coll]);
			title.BorderAround(XlLineStyle.xlContinuous,XlBorderWeight.xlThin,XlColorIndex.xlColorIndexAutomatic,1);
			title.Font.Bold = true;
			title.HorizontalAlignment = Constants.xlLeft;
			title.Borders.Weight = XlBorderWeight.xlThin;
			title.Borders.LineStyle = Constants.xlContinuous;
			title.Cells.EntireColumn.AutoFit();

			// Column headings use the configured Colour1 fill with white text.
			title.Interior.Color = RaldeVik.Cache.RaldeVikCache.getCache().RaldeVikWrapper.Colour1;
			title.Font.Color = Color.White;
			row++;
			return row;
		}
		
		/// <summary>
		/// Each click runs the whole report, opening a new Excel instance and reloading builders.
		/// </summary>
		private void btnReport_Click(object sender, System.EventArgs e)
		{
			createReport();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit Dispose, not when called from a
			// finalizer.
			if( disposing )
			{
				if(components != null)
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompletedJobReport));
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.dtpTo = new System.Windows.Forms.DateTimePicker();
			this.dtpFrom = new System.Windows.Forms.DateTimePicker();
			this.btnExit = new System.Windows.Forms.Button();
			this.btnReport = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			// label2
			//
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(22, 44);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(23, 13);
			this.label2.TabIndex = 11;
			this.label2.Text = "To:";
			//
			// label1
			//
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 18);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(33, 13);
			this.label1.TabIndex = 10;
			this.label1.Text = "From:";
			//
			// dtpTo
			//
			this.dtpTo.Location = new System.Drawing.Point(52, 38);
			this.dtpTo.Name = "dtpTo";
			this.dtpTo.Size = new System.Drawing.Size(145, 20);
			this.dtpTo.TabIndex = 9;
			//
			// dtpFrom
			//
			this.dtpFrom.Location = new System.Drawing.Point(51, 12);
			this.dtpFrom.Name = "dtpFrom";
			this.dtpFrom.Size = new System.Drawing.Size(146, 20);
			this.dtpFrom.TabIndex = 8;
			//
			// btnExit
			//
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnExit.Location = new System.Drawing.Point(140, 64);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(57, 23);
			this.btnExit.TabIndex = 7;
			this.btnExit.Text = "Exit";
			this.btnExit.UseVisualStyleBackColor = true;
			//
			// btnReport
			//
			this.btnReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnReport.Location = new System.Drawing.Point(77, 64);
			this.btnReport.Name = "btnReport";
			this.btnReport.Size = new System.Drawing.Size(57, 23);
			this.btnReport.TabIndex = 6;
			this.btnReport.Text = "Report";
			this.btnReport.UseVisualStyleBackColor = true;
			this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
			//
			// CompletedJobReport
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnExit;
			this.ClientSize = new System.Drawing.Size(214, 97);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.dtpTo);
			this.Controls.Add(this.dtpFrom);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.btnReport);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "CompletedJobReport";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Completed Jobs";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
