/*
 * Copies the order window's controls into the order record, saves it and its jobs through the
 * cached connection, and refreshes the cached order and job wrappers. It also builds two Excel
 * worksheets and exports each as a PDF: a builder labour invoice and a sales-rep commission sheet.
 * Each report runs headings, then body, then footer. Each writer takes the next free row and
 * returns a row for the next one. The builder report sums into the builderTotal field in
 * printBody, and printFooter prints and resets it. The commission sheet reads the petrolAmount
 * field that printBody2 adds to.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Excel = Microsoft.Office.Interop.Excel;
using System.Reflection;
using RaldeVik.Cache;
using System.Diagnostics;
using System.Collections;

namespace RaldeVik.Orders
{
    public partial class OrderWindow : Form
    {
        #region SAVE

        private void save()
        {
            // An order that has not been stored yet (id 0) is left untouched, so save only updates
            // orders that already have an id.
            if (order.id == 0) return;
            order.approved_extra_amount = Convert.ToDouble(lblExtraPercent.Text);
            order.deleted = "no";
            order.override_amount = Convert.ToDouble(lblTotalOverride.Text);
            order.total_deductions = Convert.ToDouble(lblDeductions.Text);
            // The lead is set from leadSet only when the order has none, so an existing lead is
            // never replaced here.
            if (order.lead == 0) order.lead = leadSet.id;
            // SelectedItem is null when nothing is chosen; the stored allocation then keeps its
            // previous value.
            ComboBoxItem item = (ComboBoxItem)cbOverRideAllocated.SelectedItem;
            if (item != null) { order.allocated_to_employee_id = item.id; }
            ComboBoxItem item3 = (ComboBoxItem)cbConstructionAllocated.SelectedItem;
            if (item3 != null) { order.construction_allocated_to = item3.id; }
            // The creation date is stamped once, in yyyy-MM-dd form, and later saves keep it.
            if (order.date_created == "") order.date_created = DateTime.Today.ToString("yyyy-MM-dd");
            order.total_construction = construction;

            order.total_funds = funds;
            order.construction_paid = cbConstructionPaid.Checked ? 1 : 0;
            order.funds_paid = cbFundsPaid.Checked ? 1 : 0;
            order.actual_comments = rtbActualComments.Text;
            order.extra_approved = cbApproveExtraPercent.Checked ? 1 : 0;
            order.company_metres = Convert.ToDouble(lblSalvageMetres.Text);
            order.sign_off_apporved = cbSignOffRecieved.Checked ? 1 : 0;
            order.override_paid = cbOverridePaid.Checked ? 1 : 0;
            order.total_fu = Convert.ToDouble(lblFu.Text);
            order.paving_com = Convert.ToDouble(lblPavingComm.Text);
            order.extra_com = Convert.ToDouble(lblExtraComm.Text);
            order.over_quote_com = Convert.ToDouble(lblOverQuote.Text);
            order.total_com = Convert.ToDouble(lblTotalComm.Text);
            order.salvage_metres = Convert.ToDouble(lblRepSMetres.Text);
            order.actual_metres = Convert.ToDouble(lblActualMetres.Text);
            order.difference_metres = Convert.ToDouble(lblDifference.Text);
            // When the discount label shows the text "NaN", 0 is stored instead of parsing it.
            if (lblDiscountGiven.Text != "NaN") order.discount = Convert.ToDouble(lblDiscountGiven.Text); else order.discount = 0;
            // Amount still owed is contract price plus variation orders, less payments and the
            // order's own credit; for example 10000 + 500 - 4000 - 200 = 6300.
            order.payment_due = Convert.ToDouble(lblContractPrice.Text) + Convert.ToDouble(lblVOPrc.Text) - Convert.ToDouble(lblTotalPaid.Text) - order.credit_amount;
            order.payment_made = Convert.ToDouble(lblTotalPaid.Text);
            order.deposit = Convert.ToDouble(lblDepositPaid.Text);
            order.paving_total = Convert.ToDouble(lblPavingTotal.Text);
            order.extra_total = Convert.ToDouble(lblExtraTotal.Text);
            order.sale_price = Convert.ToDouble(lblDSalePrice.Text);
            order.vat = Convert.ToDouble(lblVAT.Text);
            // Must follow the two lines above, since it adds the sale_price and vat just assigned.
            order.contract_price = order.sale_price + order.vat;
            order.tbo_prof = Convert.ToDouble(lblActProf.Text);
            order.tbo = Convert.ToDouble(lblTbo.Text);

            order.loaded_by = cbAllocatedToSalesRep.Text;
            order.area_m_to_pave = tb_ovM2toPave.Text;
            order.lead_source = cb_lead_source.Text;
            // The address composed further down overwrites this value before the record is saved.
            order.address = tb_address.Text;
            order.area_to_pave = cb_area_to_pave.Text;
            order.cell_tel = tb_tel_cell.Text;
            order.comment = tb_comments.Text;
            order.complex_name = tb_complex_name.Text;
            order.first_names = tb_name.Text;
            order.home_tel = tb_tel_home.Text;
            order.home_type = cb_home_type.Text;
            order.street_number = tb_number.Text;
            order.street_name = tb_street.Text;
            order.street_type = cb_street_type.Text;
            order.suburb = cb_suburb.Text;
            order.surname = tb_surname.Text;
            order.title = cb_title.Text;
            order.town = cb_town.Text;
            order.vat_number = tb_vat_number.Text;
            order.work_tel = tb_tel_work.Text;
            order.email_address = tb_email.Text;
            // Joins number, street, complex, suburb and town with newlines, so empty parts leave
            // blank lines.
            order.address = tb_number.Text + Environment.NewLine + tb_street.Text + Environment.NewLine + tb_complex_name.Text + Environment.NewLine + cb_suburb.Text + Environment.NewLine + cb_town.Text;
            // Builder ids are stored as one string with each id followed by ";", for example
            // employees 4 and 9 give "4;9;"; printBody splits this back apart.
            String builders = "";

            foreach (ListViewItem item2 in listView1.Items)
            {
                // Every list item's Tag must hold a Qservice.Employee, or this cast throws.
                Qservice.Employee emp = (Qservice.Employee)item2.Tag;
                builders = builders + emp.id.ToString() + ";";
            }

            order.petrol_paid = cbPetrolPaid.Checked ? 1 : 0;
            order.builders = builders;
            order.contract_date = tbContractDate.Text;
            order.approval_date = tbApprovalDate.Text;
            order.bricks_on_site_date = tbBricksOnSite.Text;
            order.starting_date = tbStartingDate.Text;
            order.completion_date = tbCompletionDate.Text;
            order.pending_until_date = tbPendingUntil.Text;
            order.due_date = tbDueDate.Text;
            order.guarantee_from_date = textBox9.Text;
            order.guarantee_to_date = textBox10.Text;
            order.allocated_to = cbAllocatedToSalesRep.Text;
            order.profit = Convert.ToDouble(lblTotalProfit.Text);
            if (cbBuilderInvoiced.Checked) order.builder_invoiced = 1; else order.builder_invoiced = 0;
            if (cbSalesRepInvoiced.Checked) order.sales_rep_invoiced = 1; else order.sales_rep_invoiced = 0;
            // deleted and complete are reset to "no" and 0 on every save.
            order.deleted = "no";
            order.complete = 0;
            // The returned record's id is what links the jobs and keys the cache entries below.
            Qservice.Jobcard orderR = (Qservice.Jobcard)RaldeVikCache.getCache().connect.save(order);
            foreach (Object o in jobs)
            {
                Qservice.Jobs job = (Qservice.Jobs)o;
                bool doneTempAssign = false;
                // A job with no order yet, or with no id, is sent to the server. A job already
                // saved under an order only has its order id updated in memory. For example, job
                // 12 on order 5 is not saved again.
                if (job.order == 0) doneTempAssign = true;
                job.order = orderR.id;
                job.deleted = "no";
                if (doneTempAssign || job.id == 0) {
                    Qservice.Jobs savedJob = (Qservice.Jobs)RaldeVikCache.getCache().connect.save(o);
                    // Copies the server id back so the job is cached under its real key rather
                    // than 0.
                    job.id = savedJob.id;
                }
                //add to cache

                JobsWrapper retrievedJobsWrapper = (JobsWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Jobs[job.id];
                // A null result is treated as not cached; jobs already in the cache keep their
                // existing wrapper.
                if (retrievedJobsWrapper == null)
                {
                    JobsWrapper jw = new JobsWrapper(job);
                    RaldeVikCache.getCache().RaldeVikWrapper.Jobs.Add(job.id, jw);
                }
            }

            //add to cache
            OrderWrapper orderWrapper = (OrderWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Orders[orderR.id];
            // A new order gets a fresh wrapper. An order already cached has its wrapper rebuilt
            // from the saved record, and the jobs queued in jobsToRemove are taken out of it.
            if (orderWrapper == null)
            {
                OrderWrapper jw = new OrderWrapper(orderR, null);
                RaldeVikCache.getCache().RaldeVikWrapper.Orders.Add(orderR.id, jw);
            }
            else
            {
                OrderWrapper newOrderWrapper = new OrderWrapper(orderR, null);
                // Removing the old entry first lets the Add below reuse the same key.
                RaldeVikCache.getCache().RaldeVikWrapper.Orders.Remove(orderR.id);
                foreach (Qservice.Jobs job in this.jobsToRemove)
                {
                    foreach (JobsWrapper jw in newOrderWrapper.Jobs.Values)
                    {
                        // Leaving the loop right after Remove is required, because changing Jobs
                        // while enumerating its Values would invalidate the enumerator.
                        if (jw.job.id == job.id) { newOrderWrapper.Jobs.Remove(job.id); break; }
                    }
                }
                RaldeVikCache.getCache().RaldeVikWrapper.Orders.Add(orderR.id, newOrderWrapper);
            }

            // Keeps a reference to the wrapper now cached under the order's id.
            orderWrapperPreCached = (OrderWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Orders[order.id];

            // Employees without can_untick_payments cannot clear a payment or invoice box once it
            // has been saved ticked. The same rule repeats for the three checks below.
            if (order.petrol_paid == 1 && RaldeVikCache.getCache().employee.can_untick_payments == 0) cbPetrolPaid.Enabled = false;

            if (order.override_paid == 1 && RaldeVikCache.getCache().employee.can_untick_payments == 0) cbOverridePaid.Enabled = false;

            if (order.builder_invoiced == 1 && RaldeVikCache.getCache().employee.can_untick_payments == 0) cbBuilderInvoiced.Enabled = false;

            if (order.sales_rep_invoiced == 1 && RaldeVikCache.getCache().employee.can_untick_payments == 0) cbSalesRepInvoiced.Enabled = false;
        }
        #endregion
        /// <summary>
        /// Prints the builder report, then appends a timestamped line naming the current employee
        /// to the comments box. That note is stored with the order only when save runs next.
        /// </summary>
        private void btnInvoiceBuilder_Click(object sender, EventArgs e)
        {

            createReport();
            tb_comments.Text += DateTime.Now.ToString("yyyy-MM-dd HH:mm") + " - (" + RaldeVikCache.getCache().employee.employee_name + " ) :  Builder Invoiced report printed \n";
            
        }

        #region reports


        /// <summary>
        /// Starts a new Excel instance through COM, fills one worksheet, protects it and exports it
        /// as a PDF under BuilderInvoices. It then opens the PDF and closes Excel.
        /// </summary>
        private void createReport()
        {
            // Start Excel and get Application object.
            Excel.Application oXL;
            Excel._Workbook oWB;
            Excel._Worksheet oSheet;

            oXL = new Excel.ApplicationClass();

            // Get a new workbook.
            oWB = (Excel._Workbook)(oXL.Workbooks.Add(Missing.Value));
            oSheet = (Excel._Worksheet)oWB.ActiveSheet;

            // Page setup errors are ignored, so the report is still produced with default layout
            // if Excel rejects these settings.
            try
            {
                oSheet.PageSetup.Zoom = false;
                oSheet.PageSetup.FitToPagesWide = 1;
                oSheet.PageSetup.Orientation = Excel.XlPageOrientation.xlPortrait;
                oSheet.PageSetup.PaperSize = Excel.XlPaperSize.xlPaperA4;
            }
            catch (Exception)
            {
            }

            // Headings start below row 1 and return the next free row. The body returns the row of
            // its last line (the sand row), and the footer writes one row below that.
            int tracker = 1;
            tracker = printHeadings(oSheet, tracker);
            tracker = printBody(oSheet, tracker);
            printFooter(oSheet, tracker);

            // Excel stays hidden while UserControl keeps the instance under user control.
            oXL.Visible = false;
            oXL.UserControl = true;

            try
            {
                //INSERT IMAGE INTO SCREEN
                System.Drawing.Bitmap img = new System.Drawing.Bitmap(RaldeVik.Properties.Resources.Logo);

                // The logo file is placed only if it exists under FileLocations plus subDirectory,
                // at offset 5,5 with size 180 by 60 points; any failure is ignored.
                if (System.IO.File.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + RaldeVikCache.getCache().RaldeVikWrapper.subDirectory + "\\Logo.jpg"))
                {
                    oSheet.Shapes.AddPicture(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + RaldeVikCache.getCache().RaldeVikWrapper.subDirectory + "\\Logo.jpg", Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoCTrue, 5, 5, 180, 60);
                }
            }
            catch { }

            //FIT TO COLUMN WIDTH
            Excel.Range coloumnRange = oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[100, 100]);
            // Autofits every column touched by the first 100 rows and columns, which covers the
            // report's used width.
            coloumnRange.EntireColumn.AutoFit();

            // The sheet is protected with a fixed password before export, while drawing objects
            // and scenarios keep their current protection flags.
            oSheet.Protect("REPORT_SHEET_PASSWORD", oSheet.ProtectDrawingObjects, true,
                        oSheet.ProtectScenarios, true, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing);


            try
            {
                // The check uses a trailing separator and the create call does not; both name the
                // same BuilderInvoices folder under FileLocations.
                if (!System.IO.Directory.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "BuilderInvoices\\"))
                {
                    System.IO.Directory.CreateDirectory(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "BuilderInvoices");
                }

                // The file name has no extension; Excel adds ".pdf", which is the name
                // Process.Start opens below.
                oWB.ExportAsFixedFormat(
                                    Microsoft.Office.Interop.Excel.XlFixedFormatType.xlTypePDF,
                                    RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "BuilderInvoices\\" + "Order Number " + order.id.ToString());



                // Opens the exported PDF with whatever program the system associates with the
                // file.
                Process.Start(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "BuilderInvoices\\" + "Order Number " + order.id.ToString() + ".pdf");
            }
            catch (Exception)
            {

            }
            finally
            {
                // Runs whether or not export succeeded: the workbook closes unsaved and the Excel
                // process quits.
                oWB.Close(false, Type.Missing, Type.Missing);
                oXL.Quit();
            }
        }

        /// <summary>
        /// Writes a bordered, bold header block. Called with row 1, the title goes on row 2 and the
        /// franchise name on row 3. The date goes on row 4, the border spans A1 to J5, and 7 is
        /// returned, leaving a blank row before the body.
        /// </summary>
        private int printHeadings(Excel._Worksheet oSheet, int row)
        {
            //start of report
            row++;
            int tracker = 1;

            //title
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 10]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 10]).HorizontalAlignment = Excel.Constants.xlCenter;
            oSheet.Cells[row, 5] = "Print Builder excl VAT";
            row++;
            //title2
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 10]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 10]).HorizontalAlignment = Excel.Constants.xlCenter;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 10]).Font.Italic = true;
            oSheet.Cells[row, 5] = RaldeVikCache.getCache().RaldeVikWrapper.FranchiseName;
            row++;
           
            // The label goes in column G and today's date, in the machine's short date format, in
            // column H.
            oSheet.Cells[row, 7] = "Date: ";
            oSheet.Cells[row, 8] = DateTime.Today.ToShortDateString();
            row++;
            Excel.Range r = oSheet.get_Range(
                 oSheet.Cells[1, 1],
                 oSheet.Cells[row, 10]);

            r.BorderAround(
                Excel.XlLineStyle.xlContinuous,
                Excel.XlBorderWeight.xlThin,
                Excel.XlColorIndex.xlColorIndexAutomatic,
                1);
            r.Font.Bold = true;
            row++;
            row++;
            int rw2tracker = tracker;
            return row;
        }

        /// <summary>
        /// Lists builder names, then a table of labour lines and a sand deduction. It adds labour
        /// to builderTotal and subtracts the sand cost, and returns the row holding the sand line.
        /// </summary>
        private int printBody(Excel._Worksheet oSheet, int row)
        {
            string emps = order.builders;

            // The trailing ";" leaves an empty last piece; TryParse turns it into 0, which the
            // positive check skips.
            string[] ids = emps.Split(';');
            System.Collections.IEnumerator IENUM = ids.GetEnumerator();
            while (IENUM.MoveNext())
            {
                string item = (string)IENUM.Current;
                int result = 0;
                int.TryParse(item, out result);
                if (result > 0)
                {
                    EmployeeWrapper employee = (EmployeeWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Employees[result];
                    // Ids with no cached employee are skipped, so no builder line is written for
                    // them.
                    if (employee != null)
                    {
                        oSheet.Cells[row, 1] = "Builder:" + employee.employee.employee_name;
                        row++;
                    }
                }
            }

            // One blank row separates the builder names from the table, whose header row is where
            // its border starts.
            row++;
            int topRow = row;

            oSheet.Cells[row, 1] = "Order#:" + order.id.ToString();
            oSheet.Cells[row, 2] = "Quantity";
            oSheet.Cells[row, 3] = "Labour";
            row++;

            int rowTotStart = 1;

            if (order != null)
            {
                ArrayList jobcardJobs = jobs;

                foreach (Qservice.Jobs stock in jobcardJobs)
                {
                    // Only saved jobs with positive labour are listed. A job is left out when its
                    // stock item is cached and marked seal = 1; a stock item not found in the
                    // cache is still listed.
                    if (stock.rands_labour > 0 && stock.id > 0)
                    {
                        StockWrapper sw = (StockWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Stock[stock.stock];
                        if (sw != null)
                        {
                            if (sw.stock.seal == 1) continue;
                        }
                        oSheet.Cells[row, 1] = stock.stock_code;
                        oSheet.Cells[row, 2] = stock.quantity;
                        oSheet.Cells[row, 3] = "R" + stock.rands_labour.ToString();
                        // builderTotal is a field, so it carries the sum over to printFooter,
                        // which resets it after printing.
                        builderTotal += stock.rands_labour;
                        row++;
                    }
                }
            }

            // Sand loads are fetched from the server for this order, leaving out rows marked
            // deleted.
            ArrayList sanddb = RaldeVikCache.getCache().connect.retrieveAll(new Qservice.Sand(), "WHERE deleted = 'no' AND jobcard = " + order.id.ToString());
            Double amt = 0;
            Double load = 0;
            foreach (Qservice.Sand s in sanddb)
            {
                // Cost is price times loads, summed per record; for example 3 loads at 250 and 2
                // at 300 give 1350 over 5 loads.
                amt += s.price * s.load;
                load += s.load;
            }
            oSheet.Cells[row, 1] = "SAND";
            oSheet.Cells[row, 2] = load;
            // The sand line is written on the current row without moving down, so the returned row
            // is this one. The total then drops by the sand cost; for example labour 2000 minus
            // 1350 leaves 650.
            oSheet.Cells[row, 3] = "-R" + amt.ToString();
            builderTotal -= amt;


            // Borders cover the table from its header row down to the sand row in columns A to C.
            Excel.Range r = oSheet.get_Range(
                 oSheet.Cells[topRow, 1],
                 oSheet.Cells[row, 3]);
            r.Select();
            r.HorizontalAlignment = Excel.Constants.xlLeft;
            r.Borders.Weight = Excel.XlBorderWeight.xlThin;
            r.Borders.LineStyle = Excel.Constants.xlContinuous;
            return row;
        }

        /// <summary>
        /// Writes the total one row below the body and resets builderTotal to 0, so the next
        /// builder report starts from nothing. The total cell gets a double bottom border.
        /// </summary>
        private void printFooter(Excel._Worksheet oSheet, int row)
        {
            row++;
            oSheet.Cells[row, 2] = "TOTAL:";
            oSheet.Cells[row, 3] = "R" + builderTotal.ToString();
            builderTotal = 0;

            ((Excel.Range)oSheet.Cells[row, 3]).Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlDouble;
            ((Excel.Range)oSheet.Cells[row, 3]).Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlThin;

            ((Excel.Range)oSheet.Cells[row, 2]).Font.Bold = true;
        }





        /// <summary>
        /// Builds the sales-rep commission sheet in the same way as createReport. It makes a folder
        /// named after the allocated rep, but exports into salesRepInvoices itself.
        /// </summary>
        private void createReport2()
        {
            // Start Excel and get Application object.
            Excel.Application oXL;
            Excel._Workbook oWB;
            Excel._Worksheet oSheet;

            oXL = new Excel.ApplicationClass();

            // Get a new workbook.
            oWB = (Excel._Workbook)(oXL.Workbooks.Add(Missing.Value));
            oSheet = (Excel._Worksheet)oWB.ActiveSheet;

            try
            {
                oSheet.PageSetup.Zoom = false;
                oSheet.PageSetup.FitToPagesWide = 1;
                oSheet.PageSetup.Orientation = Excel.XlPageOrientation.xlPortrait;
                oSheet.PageSetup.PaperSize = Excel.XlPaperSize.xlPaperA4;
            }
            catch (Exception)
            {
            }

            // The row number passes from headings to body to footer, as in createReport.
            int tracker = 1;
            tracker = printHeadings2(oSheet, tracker);
            tracker = printBody2(oSheet, tracker);
            printFooter2(oSheet, tracker);

            oXL.Visible = false;
            oXL.UserControl = true;

            try
            {
                //INSERT IMAGE INTO SCREEN
                System.Drawing.Bitmap img = new System.Drawing.Bitmap(RaldeVik.Properties.Resources.Logo);

                if (System.IO.File.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + RaldeVikCache.getCache().RaldeVikWrapper.subDirectory + "\\Logo.jpg"))
                {
                    oSheet.Shapes.AddPicture(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + RaldeVikCache.getCache().RaldeVikWrapper.subDirectory + "\\Logo.jpg", Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoCTrue, 5, 5, 180, 60);
                }
            }
            catch { }

            //FIT TO COLUMN WIDTH
            Excel.Range coloumnRange = oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[100, 100]);
            coloumnRange.EntireColumn.AutoFit();

            oSheet.Protect("REPORT_SHEET_PASSWORD", oSheet.ProtectDrawingObjects, true,
                        oSheet.ProtectScenarios, true, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing);


            // Directory creation, export, closing Excel and opening the PDF all share this one try
            // block.
            try
            {
                if (!System.IO.Directory.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "salesRepInvoices\\"))
                {
                    System.IO.Directory.CreateDirectory(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "salesRepInvoices");
                }

                // The subfolder is named from order.allocated_to, the rep's name as saved from the
                // combo box text.
                if (!System.IO.Directory.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "salesRepInvoices\\" + order.allocated_to))
                {
                    System.IO.Directory.CreateDirectory(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "salesRepInvoices\\" + order.allocated_to);
                }

                // exportTo has no extension; the export adds ".pdf", which the Process.Start call
                // below appends to match.
                string exportTo = RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "salesRepInvoices\\" +  "Order Number " + order.id.ToString();

                oWB.ExportAsFixedFormat(
                    Microsoft.Office.Interop.Excel.XlFixedFormatType.xlTypePDF,
                    exportTo, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                    Type.Missing, Type.Missing, Type.Missing);

                // Excel is closed here only when export succeeds; there is no finally block in
                // this method.
                oWB.Close(false, Type.Missing, Type.Missing);
                oXL.Quit();

                Process.Start(exportTo+".pdf");
            }
            catch (Exception)
            {
                // When any step fails, the hidden Excel instance is made visible instead of being
                // closed, leaving the workbook open for the user.
                oXL.Visible = true;
            }
        }

        /// <summary>
        /// Same header layout as printHeadings, but over columns E to I. The title names the
        /// allocated rep and the second line adds the location to the franchise name. Called with
        /// row 1, it returns 7.
        /// </summary>
        private int printHeadings2(Excel._Worksheet oSheet, int row)
        {
            //start of report
            row++;
            int tracker = 1;

            //title
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).HorizontalAlignment = Excel.Constants.xlCenter;
            oSheet.Cells[row, 5] = "Pay Sales Rep: "+order.allocated_to;
            row++;

            //title2
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).HorizontalAlignment = Excel.Constants.xlCenter;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).Font.Italic = true;
            oSheet.Cells[row, 5] = RaldeVikCache.getCache().RaldeVikWrapper.FranchiseName +" "+RaldeVikCache.getCache().RaldeVikWrapper.location;
            row++;

            oSheet.Cells[row, 7] = "Date: ";
            oSheet.Cells[row, 8] = DateTime.Today.ToShortDateString();
            row++;
            Excel.Range r = oSheet.get_Range(
                 oSheet.Cells[1, 1],
                 oSheet.Cells[row, 9]);
          
            r.BorderAround(
                Excel.XlLineStyle.xlContinuous,
                Excel.XlBorderWeight.xlThin,
                Excel.XlColorIndex.xlColorIndexAutomatic,
                1);

            r.Font.Bold = true;
            row++;
            row++;
            int rw2tracker = tracker;
            return row;
        }

        /// <summary>
        /// Writes a bordered header row at the given row, then one commission line below it, and
        /// returns that line's row.
        /// </summary>
        private int printBody2(Excel._Worksheet oSheet, int row)
        {
           
            oSheet.Cells[row, 1] = "ORDER#:" + order.id.ToString();
            oSheet.Cells[row, 2] = "COMM";


            Excel.Range r = oSheet.get_Range(
                 oSheet.Cells[row, 1],
                 oSheet.Cells[row, 2]);

            r.Select();
            r.HorizontalAlignment = Excel.Constants.xlLeft;
            r.Borders.Weight = Excel.XlBorderWeight.xlThin;
            r.Borders.LineStyle = Excel.Constants.xlContinuous;
            // Autofits the two header columns now, since the later autofit in createReport2 runs
            // only after the whole sheet is written.
            r.Cells.EntireColumn.AutoFit();


            row++;
            int topRow = row;


            int rowTotStart = 1;

            if (order != null)
            {

                ArrayList jobcardJobs = jobs;

                // When petrol is unpaid, commission is total commission less deductions. Otherwise
                // the jobs' petrol amounts are also subtracted; for example 5000 - 300 - (150 +
                // 100) = 4450.
                if (order.petrol_paid == 0)
                {
                    // The line label is the region text followed directly by the order id.
                    oSheet.Cells[row, 1] = RaldeVikCache.getCache().RaldeVikWrapper.glob.region + order.id.ToString();
                    oSheet.Cells[row, 2] = "R" + RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(((Convert.ToDouble(lblTotalComm.Text) - Convert.ToDouble(lblDeductions.Text))).ToString());
                }
                else
                {

                    foreach (Qservice.Jobs job in jobcardJobs)
                    {
                        // petrolAmount is a field, so printFooter2 reads the sum built here.
                        if (job.petrol_amount > 0) { petrolAmount += job.petrol_amount; }
                    }
                    oSheet.Cells[row, 1] = RaldeVikCache.getCache().RaldeVikWrapper.glob.region + order.id.ToString();
                    oSheet.Cells[row, 2] = "R" + RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((Convert.ToDouble(lblTotalComm.Text) - Convert.ToDouble(lblDeductions.Text) - petrolAmount).ToString());
                }
                
            }


            // Borders cover only the single commission line, from topRow in columns A and B.
            r = oSheet.get_Range(
                 oSheet.Cells[topRow, 1],
                 oSheet.Cells[row, 2]);
        
            r.Select();
            r.HorizontalAlignment = Excel.Constants.xlLeft;
            r.Borders.Weight = Excel.XlBorderWeight.xlThin;
            r.Borders.LineStyle = Excel.Constants.xlContinuous;

            return row;
        }

        /// <summary>
        /// Writes the total one row below the commission line. Instead of adding up the rows, it
        /// recomputes the figure from the same labels and the petrolAmount field, and resets
        /// salesRepTotal to 0.
        /// </summary>
        private void printFooter2(Excel._Worksheet oSheet, int row)
        {
            row++;
            oSheet.Cells[row, 1] = "TOTAL:";
            // Columns B to J are merged and bolded, so the total shows as one wide cell.
            Excel.Range r = oSheet.get_Range(
                 oSheet.Cells[row, 2],
                 oSheet.Cells[row, 10]);
            r.Font.Bold=true;
            r.MergeCells = true;
            oSheet.Cells[row, 2] = "R" + RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((Convert.ToDouble(lblTotalComm.Text) - Convert.ToDouble(lblDeductions.Text) - petrolAmount).ToString());
            salesRepTotal = 0;

            ((Excel.Range)oSheet.Cells[row, 2]).Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlDouble;
            ((Excel.Range)oSheet.Cells[row, 2]).Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlThin;

            ((Excel.Range)oSheet.Cells[row, 1]).Font.Bold = true;
        }

        #endregion reports
    }
}
