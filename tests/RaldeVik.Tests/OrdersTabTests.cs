/*
 * Checks the Orders tab and its dialogs against the shared database: how orders are split into
 * lists, the searches, the date filters, Excel export, new repairs and petrol payments. Rows are
 * saved first, directly through the cache connection. Then `dispatchOrders` is run and a fresh
 * OrdersMain is built, so the grids are loaded with those rows. `shown` reads the order or repair
 * ids behind the grid rows. Assertions compare these ids with the saved cards. Surnames get a
 * random suffix from `unique`, so searches match this test's rows even when rows from other tests
 * remain.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RaldeVik.Cache;
using RaldeVik.Orders;
using RaldeVik.Qservice;
using RaldeVik.Reports;
using SELTEZA.Grid;
using Xunit;

namespace RaldeVik.Tests
{
    // The Orders tab (OrdersMain) and its dialogs, as the main window shows it after login.
    [Collection("database")]
    public class OrdersTabTests
    {
        /// <summary>
        /// When all four paid flags are set, the card belongs on the QC list. Without them it stays
        /// on the current list.
        /// </summary>
        internal static Jobcard jobcard(string surname, bool allPaid = false)
        {
            Jobcard card = new Jobcard { surname = surname, first_names = "Ann", title = "Mrs", suburb = "S" + surname, street_type = "Residential", deleted = "no", builders = "", contract_price = 1000, payment_due = 1000 };
            if (allPaid)
                card.builder_invoiced = card.petrol_paid = card.override_paid = card.sales_rep_invoiced = 1;
            RaldeVikCache.getCache().connect.save(card);
            // Read back after saving, so the returned card carries the values the database stored,
            // including its new id.
            return (Jobcard)RaldeVikCache.getCache().connect.retrieveAll(new Jobcard(), "WHERE id = " + card.id)[0];
        }

        static OrdersMain ordersTab()
        {
            // Run before the tab is built, so the grids are filled with the orders saved so far.
            RaldeVikCache.getCache().RaldeVikWrapper.dispatchOrders();
            return new OrdersMain();
        }

        static List<int> shown(OrdersMain main, string grid = "ordersGrid")
        {
            SELTEZAGrid g = Database.field<SELTEZAGrid>(main, grid);
            List<int> ids = new List<int>();
            for (int i = 0; i < g.getDataView().Count; i++)
            {
                object o = g.getObjectFromRow(i);
                // A row holds either an order wrapper or a repair wrapper. The id is taken from
                // whichever one it is.
                ids.Add(o is OrderWrapper ? ((OrderWrapper)o).order.id : ((RepairJobcardWrapper)o).repairorder.id);
            }
            return ids;
        }

        static string unique(string name)
        {
            // Eight hex characters of a new GUID make each surname distinct from test to test.
            return name + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        [Fact]
        public void CurrentAndQcListsSplitOnThePaidFlags()
        {
            Jobcard current = jobcard(unique("Current")), qc = jobcard(unique("Qc"), true);
            Database.login();
            OrdersMain main = ordersTab();

            // Only the unpaid card is on the default list. Switching to QC shows the paid card
            // alone.
            Assert.Contains(current.id, shown(main));
            Assert.DoesNotContain(qc.id, shown(main));
            Database.call(main, "btnQc_Click", null, EventArgs.Empty);
            Assert.Contains(qc.id, shown(main));
            Assert.DoesNotContain(current.id, shown(main));
            Database.call(main, "btnCurrent_Click", null, EventArgs.Empty);
            Assert.Contains(current.id, shown(main));
        }

        [Fact]
        public void SearchFindsByOrderNumberAndBySurnameOrNothing()
        {
            string surname = unique("Searchme");
            Jobcard card = jobcard(surname), other = jobcard(unique("Other"));
            Database.login();
            OrdersMain main = ordersTab();
            ToolStripTextBox search = Database.field<ToolStripTextBox>(main, "txSearch");

            // A number in the search box finds the order with that id, and only that order.
            search.Text = card.id.ToString();
            Database.call(main, "btnSearch_Click", null, EventArgs.Empty);
            Assert.Equal(new List<int> { card.id }, shown(main));

            search.Text = surname;
            Database.call(main, "txSearch_KeyDown", null, new KeyEventArgs(Keys.Return));
            Assert.Equal(new List<int> { card.id }, shown(main));

            // A surname that matches nothing leaves the grid empty, and show-all brings every
            // order back.
            search.Text = unique("Nobody");
            Database.call(main, "btnSearch_Click", null, EventArgs.Empty);
            Assert.Empty(shown(main));

            Database.call(main, "sHOWALLToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Contains(other.id, shown(main));
            Assert.Contains(card.id, shown(main));
        }

        [Fact]
        public void AdvancedSearchLooksInTheChosenColumn()
        {
            Jobcard card = jobcard(unique("Adv"));
            Database.login();
            OrdersMain main = ordersTab();
            AdvancedSearch search = new AdvancedSearch(main);
            Database.field<ComboBox>(search, "cbColumn").SelectedItem = "suburb";
            // Dropping the first two characters tests a partial match inside the suburb column.
            Database.field<TextBox>(search, "tbText").Text = card.suburb.Substring(2);

            Database.call(search, "btnSearch_Click", null, EventArgs.Empty);

            Assert.Equal(new List<int> { card.id }, shown(main));
        }

        [Fact]
        public void CompletedSearchAndSortByDateUseTheirDates()
        {
            Jobcard done = jobcard(unique("Done"));
            done.complete = 1;
            done.completion_date = "2020-03-15";
            RaldeVikCache.getCache().connect.save(done);
            // A repair line is saved for the completed card. Running the completed search twice
            // must not stop the card from being found.
            RaldeVikCache.getCache().connect.save(new Repair_Jobs { order = done.id, deleted = "no" });
            Jobcard old = jobcard(unique("Old"));
            // An old creation stamp, in the same digit form the created column uses, keeps this
            // card out of today's date range.
            old.created = 20190101000000000;
            RaldeVikCache.getCache().connect.save(old);
            Jobcard today = jobcard(unique("Today"));
            Database.login();
            OrdersMain main = ordersTab();

            selectCompletedorders completed = new selectCompletedorders(main);
            Database.field<DateTimePicker>(completed, "dtpFrom").Value = new DateTime(2020, 3, 1);
            Database.field<DateTimePicker>(completed, "dtpTo").Value = new DateTime(2020, 3, 31);
            Database.call(completed, "btnOK_Click", null, EventArgs.Empty);
            Database.call(completed, "btnOK_Click", null, EventArgs.Empty);    // the same search again finds the same repair line
            Assert.Contains(done.id, shown(main));
            Assert.DoesNotContain(today.id, shown(main));

            SortOrdersByDate sort = new SortOrdersByDate(main);
            // A range of one day, today, shows the card just created but not the old one.
            Database.field<DateTimePicker>(sort, "dtpFrom").Value = DateTime.Today;
            Database.field<DateTimePicker>(sort, "dtpTo").Value = DateTime.Today;
            Database.call(sort, "btnOK_Click", null, EventArgs.Empty);
            Assert.Contains(today.id, shown(main));
            Assert.DoesNotContain(old.id, shown(main));
        }

        [Fact]
        public void ExcelExportWritesTheGrid()
        {
            Jobcard card = jobcard(unique("Excel"));
            Database.login();
            OrdersMain main = ordersTab();
            // Counts the files already there, so the check below expects exactly one new file.
            int before = Directory.Exists("office-output") ? Directory.GetFiles("office-output").Length : 0;

            Database.call(main, "tsbExcel_Click", null, EventArgs.Empty);

            Assert.Equal(before + 1, Directory.GetFiles("office-output").Length);
            // The newest file is taken as the export. It should contain the card's surname.
            string sheet = File.ReadAllText(Directory.GetFiles("office-output").OrderBy(File.GetLastWriteTime).Last());
            Assert.Contains(card.surname, sheet);
        }

        [Fact]
        public void NewRepairIsMadeFromItsOrderAndFoundBySearch()
        {
            Jobcard card = jobcard(unique("Repair"));
            Database.login();
            OrdersMain main = ordersTab();
            CreateNewRepair create = new CreateNewRepair();
            Database.field<TextBox>(create, "tbOrder").Text = card.id.ToString();
            Database.field<TextBox>(create, "tbComments").Text = "cracked edge";

            Database.call(create, "btnOK_Click", null, EventArgs.Empty);

            ArrayList rows = RaldeVikCache.getCache().connect.retrieveAll(new Repair_Jobcard(), "WHERE jobcard_id = " + card.id);
            Repair_Jobcard repair = (Repair_Jobcard)Assert.Single(rows);
            Assert.Equal(card.surname, repair.surname);
            Assert.Equal("cracked edge", repair.repair_comments);
            // These two buttons reload and search the repairs grid. Both an empty search and the
            // surname search should list the new repair.
            Database.call(main, "toolStripButton4_Click", null, EventArgs.Empty);
            Database.call(main, "toolStripButton5_Click", null, EventArgs.Empty);
            Assert.Contains(repair.id, shown(main, "repairsGrid"));

            Database.field<ToolStripTextBox>(main, "toolStripTextBox1").Text = card.surname;
            Database.call(main, "toolStripButton5_Click", null, EventArgs.Empty);
            Assert.Contains(repair.id, shown(main, "repairsGrid"));
        }

        [Fact]
        public void PayPetrolPaysTheRepsJobcardsAndSavesThePdf()
        {
            string rep = unique("Rep");
            RaldeVikCache.getCache().connect.save(new Employee { employee_name = rep, employee_role = "Sales Rep", username = rep, password = "x", deleted = "no" });
            Jobcard card = jobcard(unique("Petrol"));
            card.allocated_to = rep;
            RaldeVikCache.getCache().connect.save(card);
            // The petrol of 150 is on the card's line. The rep is linked through the card's
            // `allocated_to` field.
            RaldeVikCache.getCache().connect.save(new Jobs { order = card.id, petrol_amount = 150, deleted = "no" });
            Jobcard others = jobcard(unique("NotRep"));
            Database.login();
            PayPetrol pay = new PayPetrol();
            ComboBox reps = Database.field<ComboBox>(pay, "comboBox1");
            reps.SelectedItem = reps.Items.Cast<ComboBoxItem>().Single(i => i.text == rep);

            Database.call(pay, "button1_Click", null, EventArgs.Empty);

            Assert.Equal(1, ((Jobcard)RaldeVikCache.getCache().connect.retrieveAll(new Jobcard(), "WHERE id = " + card.id)[0]).petrol_paid);
            // The card of a different rep stays unpaid.
            Assert.Equal(0, ((Jobcard)RaldeVikCache.getCache().connect.retrieveAll(new Jobcard(), "WHERE id = " + others.id)[0]).petrol_paid);
            string pdf = File.ReadAllText(@"C:\AltaZa\PetrolPaid\" + rep + @"\Petrol " + DateTime.Now.ToString("yyyyMMdd") + ".pdf");
            // Each paid card appears in the PDF as the region, the order id, a tab and the rand
            // amount.
            Assert.Contains("JHB" + card.id + "\tR150", pdf);
        }

        [Fact]
        public void PaymentsMenuOpensOutstandingPetrol()
        {
            Database.login();
            OrdersMain main = ordersTab();
            // One second back, so a file written in the same second as the click still counts as
            // new.
            DateTime start = DateTime.Now.AddSeconds(-1);

            Database.field<ToolStripMenuItem>(main, "outstandingPetrolToolStripMenuItem").PerformClick();

            Assert.Contains(Directory.GetFiles("."), f => Path.GetFileName(f).StartsWith(@"C:\AltaZa\OutstandingPetrol\OP") && File.GetLastWriteTime(f) >= start);
        }
    }
}
