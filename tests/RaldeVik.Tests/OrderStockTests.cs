/*
 * Tests the supplier stock-ordering form on a job card with one paving line and one rubble line.
 * open builds a fresh supplier, two stock items and their jobs, logs in, dispatches orders and
 * opens OrderStock, keeping the supplier, card, jobs and form in fields that xUnit creates anew
 * for each test. select marks one line as selected and sets the form's current-order fields. Tests
 * then call private handlers and dialog OK buttons by reflection, and reload rows from the
 * database to check prices, flags, comments and written PDFs.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RaldeVik.Cache;
using RaldeVik.Orders;
using RaldeVik.Qservice;
using Xunit;

namespace RaldeVik.Tests
{
    // Stock orders to suppliers (OrderStock) for a job card with a paving line and a rubble line.
    [Collection("database")]
    public class OrderStockTests
    {
        Supplier supplier;
        Jobcard card;
        ArrayList jobs;
        OrderStock form;

        /// <summary>
        /// rubbleFirst only changes the order in which the two jobs are saved, so that a report of
        /// the rubble line can be checked when that line comes first.
        /// </summary>
        OrderStock open(bool rubbleFirst = false)
        {
            Database.connect();
            // A short random suffix gives each test its own supplier, so queries by supplier or
            // card see only this test's rows.
            string name = "Sup" + Guid.NewGuid().ToString("N").Substring(0, 8);
            supplier = (Supplier)RaldeVikCache.getCache().connect.save(new Supplier { supplier_name = name, email = name + "@example.com", deleted = "no" });
            Stock paving = (Stock)RaldeVikCache.getCache().connect.save(new Stock { supplier = supplier.id, stock_code = "PAV", rands_brick = 100, brick_price_type = "Per m2" });
            Stock rubble = (Stock)RaldeVikCache.getCache().connect.save(new Stock { supplier = supplier.id, stock_code = "RUB", rands_brick = 100, rubble = 1 });
            card = OrdersTabTests.jobcard(name);
            foreach (Stock s in rubbleFirst ? new[] { rubble, paving } : new[] { paving, rubble })
            {
                // Both jobs get quantity 20 against a rands_brick of 100, which gives the price of
                // 2000 expected on each order line.
                Jobs job = (Jobs)RaldeVikCache.getCache().connect.save(new Jobs { order = card.id, stock = s.id, stock_code = s.stock_code, quantity = 20, stock_type = 2, sold_at = 150, rands_cartage = 300, deleted = "no" });
                RaldeVikCache.getCache().connect.save(new stock_as_is { job_id = job.id, rands_brick = 100, brick_price_type = s.brick_price_type, deleted = "no" });
            }
            Database.login();
            // Order lines are checked only after both dispatchOrders and the form constructor have
            // run.
            RaldeVikCache.getCache().RaldeVikWrapper.dispatchOrders();
            jobs = RaldeVikCache.getCache().connect.retrieveAll(new Jobs(), "WHERE `order` = " + card.id);
            form = new OrderStock(null, jobs, card);
            IntPtr handle = lines().Handle; // Mono keeps a ListView's selection only once it has a handle
            handle = Database.field<ListView>(form, "listView2").Handle;
            return form;
        }

        ListView lines()
        {
            return Database.field<ListView>(form, "listView1");
        }

        Order_Stock select(bool rubble)
        {
            // Picks the first line whose is_rubble flag matches; with one line of each kind, that
            // is the only match.
            ListViewItem item = lines().Items.Cast<ListViewItem>().First(i => ((Order_Stock)i.Tag).is_rubble == (rubble ? 1 : 0));
            item.Selected = true;
            Order_Stock os = (Order_Stock)item.Tag;
            // Both fields are written directly, so the handlers called next act on this line.
            Database.set(form, "selectedOrderStock", os);
            Database.set(form, "globalOrder", os);
            return os;
        }

        /// <summary>
        /// Reads the row again by id, so asserts see what was stored and not the object the form
        /// holds.
        /// </summary>
        static Order_Stock reload(Order_Stock os)
        {
            return (Order_Stock)RaldeVikCache.getCache().connect.retrieveAll(new Order_Stock(), "WHERE id = " + os.id)[0];
        }

        [Fact]
        public void OpeningMakesOneOrderLinePerJob()
        {
            open();

            ArrayList rows = RaldeVikCache.getCache().connect.retrieveAll(new Order_Stock(), "WHERE deleted = 'no' AND order_id = " + card.id);
            Assert.Equal(2, rows.Count);
            Assert.Equal(2, lines().Items.Count);
            Assert.All(rows.Cast<Order_Stock>(), os => Assert.Equal(2000, os.price));
            Assert.All(rows.Cast<Order_Stock>(), os => Assert.Equal(supplier.email, os.emailadress));
        }

        [Fact]
        public void PlacingAnOrderWritesThePdfAndTakesTheAddress()
        {
            open();
            Order_Stock os = select(false);

            Database.call(form, "createReport");
            // The report is written under the fixed lastOrder folder, named by the order line id,
            // and is read back as text.
            string pdf = File.ReadAllText(@"C:\AltaZa\lastOrder\Order" + os.id + ".pdf");
            Assert.Contains("Stock Order", pdf);
            Assert.Contains(supplier.supplier_name, pdf);

            // Confirming the email dialog stores the supplier's address on the form.
            Database.call(new EmailOrderTo(form, os), "btnOK_Click", null, EventArgs.Empty);
            Assert.Equal(supplier.email, form.EmailAddressToSendTo);
        }

        [Fact]
        public void AnOrderOfTheRubbleLineStillListsTheLinesAfterIt()
        {
            open(true);
            Order_Stock os = select(true);

            Database.call(form, "createReport");
            string pdf = File.ReadAllText(@"C:\AltaZa\lastOrder\Order" + os.id + ".pdf");
            // The other line's stock name must appear at the start of a text line, followed by a
            // tab, so the report still lists that line.
            Assert.Contains("\n" + ((Order_Stock)lines().Items.Cast<ListViewItem>().Single(i => i.Tag != os).Tag).stockName + "\t", pdf);
        }

        [Fact]
        public void SetAsOrderedAndBackMarksTheLineAndItsJob()
        {
            open();
            Order_Stock os = select(false);
            ContextMenu menu = Database.field<ContextMenu>(form, "menu");

            // Menu item 0 marks the line as ordered and its job as completed, after which the line
            // leaves the list and one line remains.
            Database.call(form, "item_Click", menu.MenuItems[0], EventArgs.Empty);
            Assert.Equal(1, reload(os).ordered);
            Assert.Equal(1, ((Jobs)RaldeVikCache.getCache().connect.retrieveAll(new Jobs(), "WHERE id = " + os.job_id)[0]).completed);
            Assert.Single(lines().Items);

            // btnOverride_Click shows the ordered line again as the only one listed; item 1 then
            // sets both flags back to 0.
            Database.call(form, "btnOverride_Click", null, EventArgs.Empty);
            Assert.Equal(os.id, ((Order_Stock)lines().Items.Cast<ListViewItem>().Single().Tag).id);
            lines().Items[0].Selected = true;
            Database.call(form, "item_Click", menu.MenuItems[1], EventArgs.Empty);
            Assert.Equal(0, reload(os).ordered);
            Assert.Equal(0, ((Jobs)RaldeVikCache.getCache().connect.retrieveAll(new Jobs(), "WHERE id = " + os.job_id)[0]).completed);
        }

        [Fact]
        public void RemovingAStockLineNeedsTheAdminPassword()
        {
            open();
            Order_Stock os = select(false);
            MenuItem remove = Database.field<ContextMenu>(form, "menu").MenuItems[2];

            // a wrong password leaves the dialog open with its message: the user cancels it
            Database.answering(() => Database.call(form, "item_Click", remove, EventArgs.Empty), dialog => { Database.password("guess")(dialog); dialog.Close(); });
            Assert.Equal(0, reload(os).remove_from_stock_to_order);
            select(false);    // the right-click that opens the menu again selects the line
            // The right password is the only answer here, and answering fails the test if it is
            // left unused.
            Database.answering(() => Database.call(form, "item_Click", remove, EventArgs.Empty), Database.password("admin"));
            Assert.Equal(1, reload(os).remove_from_stock_to_order);
        }

        [Fact]
        public void CartageQuantityAndCommentsAreSaved()
        {
            open();
            Order_Stock os = select(false);

            SetCartage cartage = new SetCartage(form);
            Database.field<TextBox>(cartage, "tbAmount").Text = "250";
            Database.call(cartage, "btnOK_Click", null, EventArgs.Empty);
            Assert.Equal(250, reload(os).cartage);
            Assert.Equal(50, reload(os).extra_cartage_price);

            // Opened with a price of 100 and the line's current quantity; a quantity of 22 gives
            // the expected price of 2200, that is 22 times 100.
            BrickPriceChange quantity = new BrickPriceChange(false, 0, 0, 0, 100, os.quantity, form);
            Database.field<TextBox>(quantity, "tbQuantity").Text = "22";
            Database.call(quantity, "btnOK_Click", null, EventArgs.Empty);
            Assert.Equal(22, reload(os).quantity);
            Assert.Equal(2200, reload(os).price);

            OrderStockComments comments = new OrderStockComments(os, form);
            Database.field<TextBox>(comments, "tbComments").Text = "deliver before 8";
            Database.call(comments, "btnOK_Click", null, EventArgs.Empty);
            Assert.Equal("deliver before 8", reload(os).comments);
        }

        [Fact]
        public void RubblePricePerLoadIsTimesTheLoads()
        {
            open();
            Order_Stock os = select(true);

            SetRubblePerLoad rubble = new SetRubblePerLoad(form);
            Database.field<TextBox>(rubble, "tbAmount").Text = "50";
            // 50 per load times the line's quantity of 20 gives the expected price of 1000.
            Database.call(rubble, "btnOK_Click", null, EventArgs.Empty);

            Assert.Equal(1000, reload(os).price);
        }

        [Fact]
        public void SandIsAddedAndPrinted()
        {
            open();
            AddSand add = new AddSand(card);
            ComboBox suppliers = Database.field<ComboBox>(add, "cbSupplier");
            suppliers.SelectedItem = suppliers.Items.Cast<ComboBoxItem>().Single(i => i.id == supplier.id);
            Database.field<TextBox>(add, "tbLoad").Text = "2";
            Database.field<TextBox>(add, "tbPrice").Text = "450";
            Database.call(add, "btnOK_Click", null, EventArgs.Empty);

            Sand sand = (Sand)Assert.Single(RaldeVikCache.getCache().connect.retrieveAll(new Sand(), "WHERE jobcard = " + card.id));
            Assert.Equal(2, sand.load);
            Assert.Equal(450, sand.price);

            // The form is repopulated, so the new sand row appears in listView2 before it is
            // selected and invoiced.
            form.pouplate(false);
            Database.field<ListView>(form, "listView2").Items[0].Selected = true;
            Database.call(form, "btnInvoiceSand_Click", null, EventArgs.Empty);
            Assert.Equal(1, ((Sand)RaldeVikCache.getCache().connect.retrieveAll(new Sand(), "WHERE id = " + sand.id)[0]).printed);
            Assert.True(File.Exists(@"C:\AltaZa\lastOrder\SandOrder" + sand.id + ".pdf"));
        }

        [Fact]
        public void AUserWhoCannotOrderStockIsTurnedAway()
        {
            Database.login();
            Jobcard card = OrdersTabTests.jobcard("NoOrder");
            // The cached employee is changed in place before the form is built, and the
            // constructor is expected to dispose the form at once.
            RaldeVikCache.getCache().employee.can_order_stock = 0;

            OrderStock refused = new OrderStock(null, new ArrayList(), card);

            Assert.True(refused.IsDisposed);
        }
    }
}
