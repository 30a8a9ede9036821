/*
 * Inserts rows for each report or payment form through the cache connection, logs in, and drives
 * the form by setting its controls by name and invoking its click handler through Database. It
 * then parses the written output into rows of tab-separated cells. The helpers keep that path
 * short: save returns the bean so builders chain; jobcard and job fill defaults before the
 * caller's changes; written brackets a run with a timestamp to pick its file; and find, cell and
 * number read positions and amounts out of the rows. Totals are checked against sums worked from
 * the inserted values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using RaldeVik.Cache;
using RaldeVik.Financials;
using RaldeVik.Orders;
using RaldeVik.Qservice;
using RaldeVik.Reports;
using Xunit;

namespace RaldeVik.Tests
{
    // The reports and payment forms, each run through its own code over rows the test
    // inserts; each reads back the sheet the Excel stand-in wrote (a PDF named by the code, or the
    // snapshot written when the report shows Excel). Each test uses its own dates and names.
    [Collection("database")]
    public class ReportTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test reconnects; the invariant
        /// culture keeps number formatting on this thread and number's parsing in step on any
        /// machine.
        /// </summary>
        public ReportTests()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            Database.connect();
        }

        /// <summary>
        /// Saves through the shared cache connection and returns the same bean, so callers can
        /// chain it and read fields such as id straight after.
        /// </summary>
        static T save<T>(T bean)
        {
            RaldeVikCache.getCache().connect.save(bean);
            return bean;
        }

        static Employee employee(string name, string role)
        {
            return save(new Employee { deleted = "no", employee_name = name, employee_role = role });
        }

        /// <summary>
        /// Blank date strings and an empty builders list are the defaults; set runs before the
        /// save, so its changes go in with the first insert.
        /// </summary>
        static Jobcard jobcard(string surname, Action<Jobcard> set)
        {
            Jobcard card = new Jobcard { deleted = "no", title = "Mr", first_names = "Test", surname = surname, builders = "",
                completion_date = "", starting_date = "", pending_until_date = "", due_date = "", approval_date = "" };
            set(card);
            return save(card);
        }

        /// <summary>
        /// Ties the job to its card by setting order to the card's id before set runs and the row
        /// is saved.
        /// </summary>
        static Jobs job(Jobcard card, Action<Jobs> set)
        {
            Jobs job = new Jobs { deleted = "no", order = card.id };
            set(job);
            return save(job);
        }

        static RaldeVikWrapper wrapper
        {
            get { return RaldeVikCache.getCache().RaldeVikWrapper; }
        }

        // The rows of the newest file that run wrote in folder (relative to the current directory)
        // with a name starting with prefix; cells are tab-separated.
        static List<string[]> written(string folder, string prefix, Action run)
        {
            // One second back allows for file times coarser than DateTime.Now, so a file written
            // in the same second still counts.
            DateTime start = DateTime.Now.AddSeconds(-1);
            run();
            // When folder is a rooted path, Path.Combine returns it unchanged, so payment tests
            // can name an absolute folder; an empty folder means the current directory.
            DirectoryInfo dir = new DirectoryInfo(Path.Combine(Directory.GetCurrentDirectory(), folder));
            FileInfo file = dir.GetFiles().Where(f => f.Name.StartsWith(prefix) && f.LastWriteTime >= start)
                .OrderBy(f => f.LastWriteTime).LastOrDefault();
            // LastOrDefault yields null when no matching file was written during run, so the test
            // fails here rather than in a later read.
            Assert.NotNull(file);
            // Lines are split on '\n' alone and each line then on tabs, so rows keep however many
            // cells their line had.
            return File.ReadAllText(file.FullName).Split('\n').Select(l => l.Split('\t')).ToList();
        }

        // The snapshot the stand-in writes when the report makes Excel visible.
        static List<string[]> snapshot(Action run)
        {
            return written(ConfigurationManager.AppSettings["OfficeOutputFolder"], "excel-", run);
        }

        /// <summary>
        /// Returns the index of the first matching row from from onward; with no match it throws
        /// XunitException, so a bare find asserts presence and Assert.Throws around it asserts
        /// absence.
        /// </summary>
        static int find(List<string[]> rows, Func<string[], bool> match, int from = 0)
        {
            for (int i = from; i < rows.Count; i++)
                if (match(rows[i]))
                    return i;
            throw new Xunit.Sdk.XunitException("row not found");
        }

        /// <summary>
        /// Columns are 1-based, as on the sheet: cell(row, 1) is row[0], and a column past the end
        /// of a short row reads as empty.
        /// </summary>
        static string cell(string[] row, int col)
        {
            return col <= row.Length ? row[col - 1] : "";
        }

        /// <summary>
        /// Strips a leading R from rand amounts, so R1500 parses to 1500; an empty cell throws
        /// FormatException.
        /// </summary>
        static double number(string[] row, int col)
        {
            return double.Parse(cell(row, col).TrimStart('R'), CultureInfo.InvariantCulture);
        }

        [Fact]
        public void CompletedJobsAreGroupedByTheirLastBuilderWithSubtotals()
        {
            Employee one = employee("CJ Builder One", "Builder");
            Employee two = employee("CJ Builder Two", "Builder");
            // builders holds ids separated by semicolons; Completed2 carries a single id with no
            // trailing semicolon.
            jobcard("Completed1", c => { c.completion_date = "2031-03-05"; c.builders = one.id + ";"; c.sale_price = 1000; c.actual_metres = 10; });
            jobcard("Completed2", c => { c.completion_date = "2031-03-06"; c.builders = two.id.ToString(); c.sale_price = 2000; c.actual_metres = 20; });
            jobcard("Completed3", c => { c.completion_date = "2031-03-07"; c.builders = two.id + ";" + one.id + ";"; c.sale_price = 500; c.actual_metres = 5; });    // listed after Two's by its text
            jobcard("Completed4", c => { c.completion_date = "2031-03-08"; c.sale_price = 300; c.actual_metres = 3; });
            // Completed5 falls in April, outside the March range, so its 9999 must not reach any
            // total.
            jobcard("Completed5", c => { c.completion_date = "2031-04-01"; c.builders = one.id + ";"; c.sale_price = 9999; });
            jobcard("Completed6", c => { c.completion_date = "2031-03-09"; c.builders = "999999;"; c.sale_price = 200; c.actual_metres = 2; });    // no longer a builder
            Database.login();
            CompletedJobReport form = new CompletedJobReport();
            Database.field<DateTimePicker>(form, "dtpFrom").Value = new DateTime(2031, 3, 1);
            Database.field<DateTimePicker>(form, "dtpTo").Value = new DateTime(2031, 3, 31);

            List<string[]> rows = snapshot(() => Database.call(form, "btnReport_Click", null, EventArgs.Empty));

            // Builder One's subtotal is four rows below its heading: Completed1 and Completed3,
            // whose last listed builder is One, count 2 and sum 1000 + 500 = 1500.
            int first = find(rows, r => r[0] == "CJ Builder One");
            Assert.Equal("2", cell(rows[first + 4], 1));
            Assert.Equal(1500, number(rows[first + 4], 6));
            // Builder Two keeps only Completed2, so there is one card at 2000 and the subtotal
            // sits three rows down.
            int second = find(rows, r => r[0] == "CJ Builder Two");
            Assert.Equal("1", cell(rows[second + 3], 1));
            Assert.Equal(2000, number(rows[second + 3], 6));
            // Completed4 has no builders and Completed6 names an id with no employee; their sale
            // prices give this section's 300 + 200 = 500.
            int none = find(rows, r => r[0] == "STARTING DATE NOT ALLOCATED TO BUILDER");
            Assert.Equal("JHB", cell(rows[none + 2], 1).Substring(0, 3));
            Assert.Equal(500, number(rows[none + 4], 6));
            // Grand totals cover the five March cards: metres 10 + 20 + 5 + 3 + 2 = 40 and sales
            // 1000 + 2000 + 500 + 300 + 200 = 4000.
            int totals = find(rows, r => r[0] == "JOBS");
            Assert.Equal("5", cell(rows[totals + 1], 1));
            Assert.Equal(40, number(rows[totals + 1], 3));
            Assert.Equal(4000, number(rows[totals + 1], 6));
        }

        [Fact]
        public void GrossProfitReadsItsFormulasBack()
        {
            Jobcard first = jobcard("Gross1", c => { c.completion_date = "2032-04-10"; c.sale_price = 1000; c.profit = 100; c.builder_invoiced = 1; });
            Jobs brick = job(first, j => { j.rands_labour = 300; j.stock_type = 1; j.stock_code = "GP1"; });
            // Bought price 400 on a quantity of 10; the totals row expects 400, not 4000.
            save(new Order_Stock { deleted = "no", job_id = brick.id, order_id = first.id, ordered = 1, bought_price = 400, price = 450, quantity = 10 });
            Jobcard second = jobcard("Gross2", c => { c.completion_date = "2032-04-11"; c.sale_price = 2500; c.profit = 200; c.construction_paid = 1; });
            job(second, j => { j.rands_construction = 120; j.stock_code = "GP2"; });
            Database.login();
            GrossProfit form = new GrossProfit();
            Database.field<DateTimePicker>(form, "dateTimePicker1").Value = new DateTime(2032, 4, 1);
            Database.field<DateTimePicker>(form, "dateTimePicker2").Value = new DateTime(2032, 4, 30);

            List<string[]> rows = snapshot(() => Database.call(form, "button1_Click", null, EventArgs.Empty));

            string[] card = rows[find(rows, r => cell(r, 2) == "JHB" + second.id)];
            // For the second card, 320 equals its 120 construction plus its 200 profit, and 2180
            // is 2500 less 320.
            Assert.Equal(320, number(card, 13));
            Assert.Equal(2500, number(card, 14));
            Assert.Equal(2180, number(card, 15));
            // Totals sit on the row after the TOTALS label: bought 400, construction 120 and
            // labour 300, and 2680 is 3500 less 400, 120 and 300.
            string[] totals = rows[find(rows, r => r[0] == "TOTALS") + 1];
            Assert.Equal(400, number(totals, 3));
            Assert.Equal(120, number(totals, 6));
            Assert.Equal(300, number(totals, 8));
            Assert.Equal(2680, number(totals, 12));
            // Gross turnover 3500 is the two sale prices 1000 + 2500; VAT is that turnover times
            // the percentage returnVAT gives, rounded to cents.
            Assert.Equal(3500, number(rows[find(rows, r => r[0] == "GROSS TURNOVER: ")], 2));
            Assert.Equal(Math.Round(3500.0 / 100 * wrapper.returnVAT(null), 2), number(rows[find(rows, r => r[0] == "TOTAL VAT: ")], 2));
            Assert.Equal(2680, number(rows[find(rows, r => r[0] == "GROSS PROFIT: ")], 2));
        }

        [Fact]
        public void GrossProfitWorkInProgressGivesTheBalanceOfACardNotCompletedAtTheDate()
        {
            Jobcard card = jobcard("InProgress", c => { c.contract_date = "2044-01-10"; c.sale_price = 8700; c.contract_price = 10000; });
            job(card, j => { j.rands_brick = 3000; j.rands_cartage = 200; });
            // The January payment falls before the report date of 1 February and the March one
            // falls after it.
            save(new Payments { deleted = "no", jobcard = card.id, date = "2044-01-15 10:00:00", amount = 4000 });
            save(new Payments { deleted = "no", jobcard = card.id, date = "2044-03-01 10:00:00", amount = 6000 });
            Database.login();
            GrossProfit form = new GrossProfit();
            Database.field<DateTimePicker>(form, "dateTimePicker4").Value = new DateTime(2044, 2, 1);

            List<string[]> rows = snapshot(() => Database.call(form, "button3_Click", null, EventArgs.Empty));

            // Rows in this report start with the bare card id, with no JHB prefix.
            string[] row = rows[find(rows, r => r[0] == card.id.ToString())];
            // Columns 4 and 6 to 10 read sale 8700, contract 10000, 4000 paid by the date, the
            // balance 10000 less 4000 = 6000, brick 3000 and cartage 200.
            Assert.Equal(new double[] { 8700, 10000, 4000, 6000, 3000, 200 }, new[] { 4, 6, 7, 8, 9, 10 }.Select(c => number(row, c)));
        }

        [Fact]
        public void HistoryByYearCountsAndSumsEachYear()
        {
            Jobcard a = jobcard("History1", c => { c.approval_date = "2033-02-10"; c.completion_date = "2033-03-01"; c.salvage_metres = 4; c.actual_metres = 20; c.contract_price = 5000; });
            Jobcard b = jobcard("History2", c => { c.approval_date = "2034-05-01"; c.completion_date = "2034-06-01"; c.salvage_metres = 6; c.actual_metres = 30; c.contract_price = 7000; });
            Jobcard c3 = jobcard("History3", c => { c.approval_date = "2033-07-01"; c.salvage_metres = 1; c.actual_metres = 5; c.contract_price = 999; });
            // created is reset to a yyyyMMddHHmmssfff stamp and saved again, so the sales counts
            // follow these years instead of the time of the insert.
            a.created = 20330210100000000; save(a);
            b.created = 20340501100000000; save(b);
            c3.created = 20330701100000000; save(c3);
            save(new Leads { deleted = "no", loaded_date = "2033-01-05 09:00:00" });
            save(new Leads { deleted = "no", loaded_date = "2033-08-05 09:00:00" });
            // non_lead = 1 keeps this lead out of the count, which leaves 2033 with two leads.
            save(new Leads { deleted = "no", loaded_date = "2033-08-06 09:00:00", non_lead = 1 });
            Database.login();
            HistoryReport form = new HistoryReport();
            Database.field<DateTimePicker>(form, "dtFrom").Value = new DateTime(2033, 1, 1);
            Database.field<DateTimePicker>(form, "dtpTo").Value = new DateTime(2034, 12, 31);

            List<string[]> rows = snapshot(() => Database.call(form, "button2_Click", null, EventArgs.Empty));

            Func<string, string[]> line = label => rows[find(rows, r => r[0] == label)];
            // Each labelled row holds 2033 and then 2034 in its second and third cells; sales
            // count History1 and History3 in 2033 and History2 in 2034.
            Assert.Equal(new[] { "2", "0" }, line("LEADS").Skip(1).Take(2));
            Assert.Equal(new[] { "2", "1" }, line("NUMBER OF SALES").Skip(1).Take(2));
            // Approval metres add History3 to 2033, giving salvage 4 + 1 = 5 and actual 20 + 5 =
            // 25; History3 has no completion date and is absent from completed metres and
            // turnover.
            Assert.Equal(new[] { "5", "6" }, line("APPROVAL M2 (SALVAGE)").Skip(1).Take(2));
            Assert.Equal(new[] { "25", "30" }, line("APPORVALS M2 (ACTUAL)").Skip(1).Take(2));
            Assert.Equal(new[] { "20", "30" }, line("COMPLETED M2").Skip(1).Take(2));
            Assert.Equal(new[] { "5000", "7000" }, line("TURN OVER").Skip(1).Take(2));
        }

        [Fact]
        public void HistoryMonthlyGivesABlockPerMonth()
        {
            Jobcard a = jobcard("HistoryM1", c => { c.approval_date = "2043-02-10"; c.completion_date = "2043-03-01"; c.salvage_metres = 4; c.actual_metres = 20; c.contract_price = 5000; });
            Database.login();
            HistoryReport form = new HistoryReport();
            Database.field<DateTimePicker>(form, "dtFrom").Value = new DateTime(2043, 2, 1);
            Database.field<DateTimePicker>(form, "dtpTo").Value = new DateTime(2043, 3, 20);
            // cbMonthly switches the layout to one block of labelled rows for each month in the
            // range.
            Database.field<CheckBox>(form, "cbMonthly").Checked = true;

            List<string[]> rows = snapshot(() => Database.call(form, "button2_Click", null, EventArgs.Empty));

            // The second search starts past February's block to reach March's.
            int february = find(rows, r => r[0] == "APPROVAL M2 (SALVAGE)");
            int march = find(rows, r => r[0] == "APPROVAL M2 (SALVAGE)", february + 1);
            Assert.Equal("4", cell(rows[february], 2));
            Assert.Equal("0", cell(rows[march], 2));
            // Three rows below the salvage row, February shows 0 and March 5000, the month of the
            // card's completion date.
            Assert.Equal("0", cell(rows[february + 3], 2));
            Assert.Equal("5000", cell(rows[march + 3], 2));
            // A third block would mean a month beyond March, and this range spans only two.
            Assert.Throws<Xunit.Sdk.XunitException>(() => find(rows, r => r[0] == "APPROVAL M2 (SALVAGE)", march + 1));
        }

        [Fact]
        public void DailyApprovalsListsTheCardsAndASummaryPerSalesRep()
        {
            employee("DA Rep", "Sales Rep");
            Jobcard first = jobcard("Approved1", c => { c.approval_date = "2035-05-10"; c.allocated_to = "DA Rep"; c.contract_price = 10000; c.actual_metres = 50; c.salvage_metres = 10; });
            jobcard("Approved2", c => { c.approval_date = "2035-05-11"; c.allocated_to = "DA Rep"; c.contract_price = 5000; c.actual_metres = 20; c.salvage_metres = 5; });
            // Approved3 falls on the 13th, past the range ending on the 12th, so its 777 stays
            // out.
            jobcard("Approved3", c => { c.approval_date = "2035-05-13"; c.allocated_to = "DA Rep"; c.contract_price = 777; });
            save(new Leads { deleted = "no", allocated_to = "DA Rep", loaded_date = "2035-05-10 09:00:00" });
            Database.login();
            DailyApprovalsReport form = new DailyApprovalsReport();
            Database.field<DateTimePicker>(form, "dtpFrom").Value = new DateTime(2035, 5, 10);
            Database.field<DateTimePicker>(form, "dtpTo").Value = new DateTime(2035, 5, 12);

            // An empty folder searches the current directory for a file whose name starts with the
            // whole prefix.
            List<string[]> rows = written("", @"C:\AltaZa\DailyApprovals\Daily approvals ", () => Database.call(form, "btnReport_Click", null, EventArgs.Empty));

            Assert.Equal("R10000", cell(rows[find(rows, r => cell(r, 2) == "JHB" + first.id)], 4));
            // The total row is labelled with the card count: R15000 = 10000 + 5000, metres 50 + 20
            // = 70 and salvage 10 + 5 = 15.
            string[] total = rows[find(rows, r => r[0] == "TTL: 2")];
            Assert.Equal("R15000", cell(total, 4));
            Assert.Equal(70, number(total, 6));
            Assert.Equal(15, number(total, 7));
            string[] rep = rows[find(rows, r => r[0] == "DA Rep")];
            Assert.Equal("2", cell(rep, 2));
            // One lead against two sales gives the ratio 1:0.5, that is 1 / 2.
            Assert.StartsWith("1 LEADS WITH A SALE RATIO OF : 1:0.5", cell(rep, 4));
            Assert.Equal(70, number(rep, 5));
        }

        [Fact]
        public void StockSaleCountsTheSalesOfACodePerSalesRep()
        {
            Stock stock = save(new Stock { deleted = "no", stock_code = "SSR-1", name = "Sale Paver" });
            foreach (string[] sale in new[] { new[] { "SS Rep A", "300" }, new[] { "SS Rep A", "200" }, new[] { "SS Rep B", "500" } })
            {
                // Each sale gets its own card with contract 1000 and 400 due; the job links that
                // card to the stock by id and carries the sale's price.
                Jobcard card = jobcard("StockSale", c => { c.allocated_to = sale[0]; c.contract_price = 1000; c.payment_due = 400; });
                job(card, j => { j.stock = stock.id; j.total_price = double.Parse(sale[1]); });
            }
            Database.login();
            StockSaleReport form = new StockSaleReport();
            Database.field<TextBox>(form, "textBox1").Text = "SSR-1";
            // button3 looks up the typed code; on a match label4 shows the code and the stock
            // name.
            Database.call(form, "button3_Click", null, EventArgs.Empty);
            Assert.Equal("SSR-1 - Sale Paver", Database.field<Label>(form, "label4").Text);
            Database.field<DateTimePicker>(form, "dtpFrom").Value = DateTime.Today;
            Database.field<DateTimePicker>(form, "dtpTo").Value = DateTime.Today;

            List<string[]> rows = written("", @"C:\AltaZa\STOCKSALES\stockSale", () => Database.call(form, "button1_Click", null, EventArgs.Empty));

            // Rep B's row shows its card's 400 payment due in column 4.
            Assert.Equal("R400", cell(rows[find(rows, r => cell(r, 6) == "SS Rep B")], 4));
            int reps = find(rows, r => r[0] == "SALES REP");
            Assert.Equal(new[] { "SS Rep A", "2" }, rows[reps + 1].Take(2));
            Assert.Equal(new[] { "SS Rep B", "1" }, rows[reps + 2].Take(2));
            // The total R1000 is the job prices 300 + 200 + 500, in the format returnPriceInRands
            // gives.
            Assert.Equal("R" + wrapper.returnPriceInRands("1000"), cell(rows[find(rows, r => cell(r, 2) == "TOTAL:")], 3));
        }

        [Fact]
        public void StockSaleKeepsNoStockForAnUnknownCode()
        {
            Database.login();
            StockSaleReport form = new StockSaleReport();
            // Kept to check that a failed lookup leaves the label as it was.
            string before = Database.field<Label>(form, "label4").Text;
            Database.field<TextBox>(form, "textBox1").Text = "NO-SUCH-CODE";

            Database.call(form, "button3_Click", null, EventArgs.Empty);

            // With no stock the Report button shows "No stock code selected".
            Assert.Null(Database.field<Stock>(form, "st"));
            Assert.Equal(before, Database.field<Label>(form, "label4").Text);
        }

        [Fact]
        public void BuilderScheduleFollowsTheScheduleOrTheStartingDates()
        {
            Employee builder = employee("BS Builder", "Builder");
            Jobcard started = jobcard("Started", c => { c.starting_date = "2036-03-03"; c.builders = builder.id.ToString(); c.actual_metres = 12; c.contract_price = 1000; });
            Jobcard scheduled = jobcard("Scheduled", c => { c.actual_metres = 15; c.contract_price = 2000; });
            save(new Builder_Schedule { deleted = "no", builder_id = builder.id, order_id = scheduled.id, start_time = "2036-03-04 08:00:00" });
            Database.login();
            BuilderSCheduleReport form = new BuilderSCheduleReport();
            Database.field<DateTimePicker>(form, "dtpFrom").Value = new DateTime(2036, 3, 1);
            Database.field<DateTimePicker>(form, "dtpTo").Value = new DateTime(2036, 3, 31);
            // glob is shared through the cache, so the setting is saved here and restored in
            // finally for the tests that follow.
            int setting = wrapper.glob.use_builder_schedule;
            try
            {
                // A nonzero setting lists cards from Builder_Schedule rows: only the scheduled
                // card with 15 metres, and no NO STARTING DATE section.
                wrapper.glob.use_builder_schedule = 100;
                List<string[]> rows = written("", @"C:\AltaZa\BuilderSchedule\Builder Schedule ", () => Database.call(form, "btnReport_Click", null, EventArgs.Empty));
                int section = find(rows, r => r[0] == "BS Builder");
                Assert.Equal("JHB" + scheduled.id, cell(rows[section + 2], 1));
                Assert.StartsWith("Total Jobs: 1 Actual MTRS: 15 ", cell(rows[section + 3], 1));
                Assert.Throws<Xunit.Sdk.XunitException>(() => find(rows, r => r[0] == "NO STARTING DATE"));

                // At zero the report goes by the cards' starting dates: the started card with 12
                // metres, plus a NO STARTING DATE section, which the bare find requires.
                wrapper.glob.use_builder_schedule = 0;
                rows = written("", @"C:\AltaZa\BuilderSchedule\Builder Schedule ", () => Database.call(form, "btnReport_Click", null, EventArgs.Empty));
                section = find(rows, r => r[0] == "BS Builder");
                Assert.Equal("JHB" + started.id, cell(rows[section + 2], 1));
                Assert.StartsWith("Total Jobs: 1 Actual MTRS: 12 ", cell(rows[section + 3], 1));
                find(rows, r => r[0] == "NO STARTING DATE");
            }
            finally
            {
                wrapper.glob.use_builder_schedule = setting;
            }
        }

        [Fact]
        public void InvoicingListsThePaymentsOfADateRange()
        {
            Jobcard card = jobcard("Invoiced", c => { });
            save(new Payments { deleted = "no", jobcard = card.id, date = "2038-02-03 10:00:00", amount = 250, employee = "Admin User" });
            save(new Payments { deleted = "no", jobcard = card.id, date = "2038-02-20 10:00:00", amount = 750, employee = "Admin User" });
            // The March payment falls outside the February range and must not reach the total.
            save(new Payments { deleted = "no", jobcard = card.id, date = "2038-03-01 10:00:00", amount = 5 });
            Database.login();

            List<string[]> rows = snapshot(() => new invoicingReport().createReport(null, new DateTime(2038, 2, 1), new DateTime(2038, 2, 28), true));

            int first = find(rows, r => r[0] == "JHB" + card.id);
            // Payment rows give the card, the title with surname and first names, the date, the
            // employee and the amount; the second payment follows directly.
            Assert.Equal(new[] { "JHB" + card.id, "Mr Invoiced, Test", "2038-02-03 10:00:00", "Admin User", "250" }, rows[first].Take(5));
            Assert.Equal("750", cell(rows[first + 1], 5));
            // The total is 250 + 750 = 1000, in returnPriceInRands format.
            Assert.Equal(wrapper.returnPriceInRands("1000"), cell(rows[find(rows, r => r[0] == "TOTAL")], 2));
        }

        [Fact]
        public void PayConstructionPaysTheTickedCards()
        {
            Employee builder = employee("PC Constructor", "Construction");
            Jobcard first = jobcard("Construct1", c => { c.construction_allocated_to = builder.id; c.sale_price = 1000; });
            job(first, j => j.rands_construction = 100);
            // Two jobs on the first card give it 100 + 200 = 300 in construction.
            job(first, j => j.rands_construction = 200);
            Jobcard second = jobcard("Construct2", c => { c.construction_allocated_to = builder.id; c.sale_price = 1000; });
            job(second, j => j.rands_construction = 150);
            Database.login();
            PayConstruction form = new PayConstruction();
            ComboBox employees = Database.field<ComboBox>(form, "comboBox1");
            // Selecting the employee fills the list with that employee's cards and the total label
            // with 300 + 150 = 450.
            employees.SelectedItem = employees.Items.Cast<ComboBoxItem>().First(i => i.id == builder.id);
            ListView cards = Database.field<ListView>(form, "listView1");
            Assert.Equal(2, cards.Items.Count);
            Assert.Equal("450", Database.field<Label>(form, "lblTtlpay").Text);
            // Pay acts on the ticked cards, so both are ticked.
            foreach (ListViewItem item in cards.Items)
                item.Checked = true;

            List<string[]> rows = written(@"C:\AltaZa\ConstructionPayments\PC Constructor", "payment ", () => Database.call(form, "btnPay_Click", null, EventArgs.Empty));
            Assert.Empty(cards.Items);    // the paid cards leave the list, so a second Pay does not pay them again

            Assert.Equal(300, number(rows[find(rows, r => r[0] == "JHB" + first.id)], 3));
            Assert.Equal("R" + wrapper.returnPriceInRands("450"), cell(rows[find(rows, r => r[0] == "TOTAL:")], 2));
            foreach (Jobcard card in new[] { first, second })
            {
                // Each card is read back from the database, so the flags checked are the stored
                // ones and not the beans in memory.
                Jobcard saved = (Jobcard)RaldeVikCache.getCache().connect.retrieveAll(new Jobcard(), "WHERE id = " + card.id)[0];
                Assert.Equal(1, saved.construction_paid);
                Assert.Contains("Construction Payment made: R", saved.comment);
            }
        }

        [Fact]
        public void PayOverrideTotalsTheUnpaidOverrides()
        {
            Employee rep = employee("PO Rep", "Sales Rep");
            Jobcard first = jobcard("Override1", c => { c.allocated_to_employee_id = rep.id; c.override_amount = 120.5; });
            jobcard("Override2", c => { c.allocated_to_employee_id = rep.id; c.override_amount = 79.5; });
            // Override3 is already paid, so its 1000 is left out.
            jobcard("Override3", c => { c.allocated_to_employee_id = rep.id; c.override_amount = 1000; c.override_paid = 1; });
            Database.login();
            PayOverride form = new PayOverride();
            ComboBox employees = Database.field<ComboBox>(form, "comboBox1");
            employees.SelectedItem = employees.Items.Cast<ComboBoxItem>().First(i => i.id == rep.id);

            List<string[]> rows = written(@"C:\AltaZa\OverRidePaid\PO Rep", "Monthly invoice override ", () => Database.call(form, "button1_Click", null, EventArgs.Empty));

            Assert.Equal("R" + wrapper.returnPriceInRands("120.5"), cell(rows[find(rows, r => r[0] == "JHB" + first.id)], 3));
            // The total is the two unpaid overrides, 120.5 + 79.5 = 200.
            Assert.Equal("R" + wrapper.returnPriceInRands("200"), cell(rows[find(rows, r => r[0] == "TOTAL:")], 2));
        }

        [Fact]
        public void PayBuilderInvoicesLabourLessSand()
        {
            Employee builder = employee("PB Builder", "Builder");
            Jobcard card = jobcard("Built", c => { c.builders = builder.id + ";"; });
            job(card, j => { j.rands_labour = 400; j.quantity = 20; });
            job(card, j => { j.rands_labour = 100; j.quantity = 5; });
            // Sand costs price times load, 50 × 2 = 100, which is taken off the labour.
            save(new Sand { deleted = "no", jobcard = card.id, price = 50, load = 2 });
            Database.login();
            PayBuilder form = new PayBuilder();
            ComboBox builders = Database.field<ComboBox>(form, "comboBox1");
            builders.SelectedItem = builders.Items.Cast<ComboBoxItem>().First(i => i.id == builder.id);

            List<string[]> rows = written("", @"C:\AltaZa\BuilderInvoices\Bulk PB Builder ", () => Database.call(form, "button1_Click", null, EventArgs.Empty));

            // The card's row gives quantity 20 + 5 = 25, labour 400 + 100 = 500 and sand -100; the
            // total R400 is 500 less 100.
            Assert.Equal(new[] { "JHB" + card.id, "25", "500", "-100" }, rows[find(rows, r => r[0] == "JHB" + card.id)].Take(4));
            Assert.Equal("R400", cell(rows[find(rows, r => r[0] == "TOTAL:")], 2));
        }

        [Fact]
        public void InvoiceSalesRepTakesPetrolAndAdvancesOffTheCommission()
        {
            employee("IS Rep", "Sales Rep");
            Jobcard first = jobcard("Commission1", c => { c.allocated_to = "IS Rep"; c.total_com = 1000; c.advanced = 200; });
            job(first, j => j.petrol_amount = 100);
            jobcard("Commission2", c => { c.allocated_to = "IS Rep"; c.total_com = 500; });
            Database.login();
            InvoiceSalesRep form = new InvoiceSalesRep();
            ComboBox employees = Database.field<ComboBox>(form, "comboBox1");
            // This form's items are matched by text, the rep's name, rather than by id.
            employees.SelectedItem = employees.Items.Cast<ComboBoxItem>().First(i => i.text == "IS Rep");

            List<string[]> rows = written(@"C:\AltaZa\salesRepInvoices\IS Rep", "Monthly invoice ", () => Database.call(form, "button1_Click", null, EventArgs.Empty));

            string[] row = rows[find(rows, r => r[0] == "JHB" + first.id)];
            // Commission1 shows 1000 less 100 petrol = 900 and its 200 advance; the total is 900 +
            // 500 - 200 = 1200.
            Assert.Equal("R" + wrapper.returnPriceInRands("900"), cell(row, 3));
            Assert.Equal("R" + wrapper.returnPriceInRands("200"), cell(row, 4));
            Assert.Equal("R" + wrapper.returnPriceInRands("1200"), cell(rows[find(rows, r => r[0] == "TOTAL:")], 2));
        }

        [Fact]
        public void OutstandingPetrolTotalsEachSalesRep()
        {
            // OP Rep is only a name on the cards; this test creates no employee for it.
            Jobcard first = jobcard("Petrol1", c => { c.allocated_to = "OP Rep"; c.contract_price = 3000; });
            job(first, j => j.petrol_amount = 100);
            Jobcard second = jobcard("Petrol2", c => { c.allocated_to = "OP Rep"; });
            job(second, j => j.petrol_amount = 50);
            // A labour-only job on the second card adds no petrol.
            job(second, j => j.rands_labour = 10);
            jobcard("Petrol3", c => { c.allocated_to = "OP Rep"; c.petrol_paid = 1; });
            Database.login();

            List<string[]> rows = written("", @"C:\AltaZa\OutstandingPetrol\OP", () => new OutstandingPetrol().createReport());

            int row = find(rows, r => r[0] == "JHB" + first.id);
            Assert.Equal(new[] { "JHB" + first.id, "OP Rep", "Mr, Test, Petrol1", "R100", "R3000" }, rows[row].Take(5));
            Assert.Equal("R50", cell(rows[find(rows, r => r[0] == "JHB" + second.id)], 4));
            // The first TOTAL line from the first card onward holds 100 + 50 = 150, so the labour
            // job's 10 is not counted.
            Assert.Equal(150, number(rows[find(rows, r => r[0].StartsWith("TOTAL"), row)], 2));
        }

        [Fact]
        public void BreakDownReadsTheLabourSumBackForAnInvoicedBuilder()
        {
            Jobcard card = jobcard("Breakdown", c => { c.sale_price = 3000; c.builder_invoiced = 1; });
            job(card, j => { j.stock_code = "BD1"; j.rands_labour = 300; j.rands_construction = 100; j.rands_commission = 50; j.rands_profit = 200; });
            job(card, j => { j.stock_code = "BD2"; j.rands_labour = 200; });
            Database.login();
            // SearchOrder runs before the card is read back, so the report gets the row as stored
            // after it.
            wrapper.SearchOrder(card.id, "");
            card = (Jobcard)RaldeVikCache.getCache().connect.retrieveAll(new Jobcard(), "WHERE id = " + card.id)[0];

            List<string[]> rows = snapshot(() => new BreakDownReport().createReport(card));

            // Paid labour is 300 + 200 = 500 with nothing remaining, as the card is
            // builder-invoiced.
            Assert.Equal(500, number(rows[find(rows, r => cell(r, 2) == "PAID")], 7));
            Assert.Equal(0, number(rows[find(rows, r => cell(r, 2) == "REMAINING")], 7));
            // Costs of 300 + 200 labour, 100 construction, 50 commission and 200 profit give 850,
            // and 3000 less 850 is 2150.
            string[] contract = rows[find(rows, r => cell(r, 3) == "TOTAL CONTRACT")];
            Assert.Equal(3000, number(contract, 4));
            Assert.Equal(2150, number(contract, 6));
            Assert.Equal(850, number(rows[find(rows, r => cell(r, 3) == "TOTAL COSTS")], 4));
        }

        [Fact]
        public void FollowUpReportPricesFuJobsAndExtraRubble()
        {
            Jobcard card = jobcard("FollowUp", c => { c.allocated_to = "FU Rep"; c.total_fu = 189.6; });
            Jobs fu = job(card, j => { j.fu = 1; j.stock_code = "FU1"; j.rands_labour = 30; });
            save(new Order_Stock { deleted = "no", job_id = fu.id, order_id = card.id, price = 100, cartage = 20, quantity = 1 });
            Jobs paving = job(card, j => { j.stock_code = "PAV"; });
            // Rubble ordered at 12 against a quantity of 10 leaves 2 extra, and at cartage 10 that
            // matches the 20 expected below.
            save(new Order_Stock { deleted = "no", job_id = paving.id, order_id = card.id, price = 90, cartage = 10, quantity = 10, rubble_order = 12, is_rubble = 1 });
            Database.login();
            // order is quoted in backticks because ORDER is an SQL keyword.
            ArrayList jobs = RaldeVikCache.getCache().connect.retrieveAll(new Jobs(), "WHERE `order` = " + card.id);
            double vat = wrapper.returnVAT(card);

            List<string[]> rows = snapshot(() => new FUReport().createReport(card, jobs));

            // The fu job's price of 100 plus cartage of 20 gives 120; VAT is added as a
            // percentage, then its 30 labour; comparing to 6 decimal places absorbs floating-point
            // error.
            Assert.Equal(120 + 120 * vat / 100 + 30, number(rows[find(rows, r => cell(r, 4) == "FU1")], 5), 6);
            Assert.Equal(20 + 20 * vat / 100, number(rows[find(rows, r => cell(r, 4) == "PAV")], 5), 6);
            // The total is the card's total_fu of 189.6, in returnPriceInRands format.
            Assert.Equal(wrapper.returnPriceInRands("189.6"), cell(rows[find(rows, r => r[0] == "TOTAL")], 2));
        }
    }
}
