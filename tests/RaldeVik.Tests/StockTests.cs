/*
 * Drives the Stock tab, its dialogs and the price calculator against a live database. Each test
 * first saves its own supplier, and often a stock item, under a random five-character code. It
 * then logs in through start() and works the forms by reaching their private fields and handlers
 * through Database.field and Database.call. Pricing tests swap in exampleProfit after login, so
 * the expected figures come from that profit row and the fixed numbers in stock(). Helpers such as
 * select, load and row turn combo selections, saved rows and grid rows into values the asserts can
 * compare.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using RaldeVik.Cache;
using RaldeVik.Construction;
using RaldeVik.Orders;
using RaldeVik.Qservice;
using SELTEZA.Grid;
using Xunit;

namespace RaldeVik.Tests
{
    // The Stock tab (Construction), its dialogs and the price calculator.
    [Collection("database")]
    public class StockTests
    {
        /// <summary>
        /// Read through the current cache on every use, so it always reaches the connection the
        /// latest login set up.
        /// </summary>
        private static MYSQL.MYSQL_connect db { get { return RaldeVikCache.getCache().connect; } }

        // Logs in as the program starts, with the prices formatted as the tests expect.
        private static void start()
        {
            // Prices are compared as strings such as "268.25", which needs '.' as the decimal
            // separator.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            Database.login();
        }

        private static RaldeVikWrapper wrapper { get { return RaldeVikCache.getCache().RaldeVikWrapper; } }

        // The worked example of the price note: its profit row, its supplier (paving), labour rate and stock type.
        private static Profit exampleProfit()
        {
            // These percentages and commercial figures, together with the stock built by stock(),
            // produce every expected price in this class. Changing one value changes 268.25,
            // 268.19 and the other worked figures.
            return new Profit { commercial_rands_per_m2 = 30, residential_percent_zero = 40, residential_percent_five = 30, residential_percent_ten = 20, residential_percent_fifteen = 10,
                funds = 3, construction = 20, commercial_funds = 4, commercial_construction = 25,
                over_ride_percent_zero = 5, over_ride_percent_five = 5, over_ride_percent_ten = 5, over_ride_percent_fifteen = 5, over_ride_commercial = 4,
                commercial_comm = 8, comm_percent_zero = 10, comm_percent_five = 9, comm_percent_ten = 8, comm_percent_fifteen = 7 };
        }

        /// <summary>
        /// supplier_id 0 is used for paving suppliers and 1 for extra-stock suppliers;
        /// ExtraSupplierStockIsNotPriced shows that the calculator skips stock of a supplier made
        /// with 1.
        /// </summary>
        private static Supplier supplier(int supplierId)
        {
            // Tests call this before start(), so the connection is opened here first.
            Database.connect();
            // A fresh five-character hex code per call keeps supplier names and codes apart
            // between tests and runs, so queries by supplier find only this test's rows.
            string code = "T" + Guid.NewGuid().ToString("N").Substring(0, 5);
            return (Supplier)db.save(new Supplier { deleted = "no", supplier_name = "Supplier " + code, supplier_code = code, supplier_id = supplierId });
        }

        /// <summary>
        /// Each call also saves a new labour rate and stock type. The stock's code is the supplier
        /// code plus "1", and its costs are labour 50, brick 100, wastage 5 and cartage 10, with
        /// commercial labour 60 and cartage 12.
        /// </summary>
        private static Stock stock(Supplier sup)
        {
            Labour_Rate rate = (Labour_Rate)db.save(new Labour_Rate { deleted = "no", name = "Rate", rate_res = 50, rate_com = 60 });
            Stock_Type type = (Stock_Type)db.save(new Stock_Type { deleted = "no", name = "Paver" });
            return (Stock)db.save(new Stock { deleted = "no", supplier = sup.id, stock_code = sup.supplier_code + "1", type = "Bevel", colour = "Charcoal", size = "200x100",
                bricks_per_square_metre = 50, price_per_1000_bricks = 2000, bricks_in_pallet = 500, wastage = 5, brick_price_type = "Per 1000 bricks",
                stock_type = type.id, labour_rate_type = rate.id, print_on_list = 1, with_effect_from = "2026-01-01 00:00:00", special_expires = "2026-12-31 00:00:00",
                last_updated = "2026-12-01 10", rands_labour = 50, rands_brick = 100, rands_wastage_amount_in_rands = 5, rands_cartage = 10,
                commercial_rands_labour = 60, commercial_rands_cartage = 12 });
        }

        /// <summary>
        /// Picks the item whose id matches and leaves the selection as it was if none does. Setting
        /// SelectedItem raises the combo's change event, which is what fills the form's other
        /// fields and grids.
        /// </summary>
        private static void select(ToolStripComboBox combo, int id)
        {
            foreach (ComboBoxItem item in combo.Items)
                if (item.id == id)
                    combo.SelectedItem = item;
        }

        private static void select(ComboBox combo, int id)
        {
            foreach (ComboBoxItem item in combo.Items)
                if (item.id == id)
                    combo.SelectedItem = item;
        }

        /// <summary>
        /// Reads the row back from the database so asserts see what was saved, not the in-memory
        /// object. An id with no row makes the [0] index throw.
        /// </summary>
        private static Stock load(int id)
        {
            return (Stock)db.retrieveAll(new Stock(), "WHERE id = " + id)[0];
        }

        /// <summary>
        /// Only valid for grids filled with string arrays, such as the price grids. The extra-stock
        /// grid holds Stock objects instead.
        /// </summary>
        private static string[] row(SELTEZAGrid grid, int index)
        {
            return (string[])grid.getObjectFromRow(index);
        }

        // Jobs

        [Fact]
        public void PickingSupplierAndStockShowsTheResidentialAndCommercialPrices()
        {
            // Saved before start(), so the cache loaded at login already holds them. Items saved
            // after login need wrapper.refresh(), as later tests show.
            Supplier sup = supplier(0);
            Stock st = stock(sup);
            start();
            // Set after login so pricing uses the worked example rather than the database's profit
            // row.
            wrapper.profit = exampleProfit();
            Construction.Construction construction = new Construction.Construction();

            select(Database.field<ToolStripComboBox>(construction, "cb_supplier"), sup.id);
            select(Database.field<ToolStripComboBox>(construction, "cb_stock"), st.id);

            SELTEZAGrid residential = Database.field<SELTEZAGrid>(construction, "grid_residential");
            SELTEZAGrid commercial = Database.field<SELTEZAGrid>(construction, "grid_commerical");
            // The four residential rows are labelled by their percentage band.
            Assert.Equal(new[] { "0%", "5%", "10%", "15%" }, new[] { row(residential, 0)[0], row(residential, 1)[0], row(residential, 2)[0], row(residential, 3)[0] });
            Assert.Equal("268.25", row(residential, 0)[1]);
            Assert.Equal("268.19", row(commercial, 0)[1]);
            Assert.Equal("Code: " + st.stock_code, Database.field<Label>(construction, "lbl_suppliercode").Text);
            // Picking the stock also writes the 0% price back to its database row.
            Assert.Equal(268.25, load(st.id).price_at_0, 2);
        }

        [Fact]
        public void SaveRefusesAStockWithoutItsType()
        {
            Supplier sup = supplier(0);
            Stock st = stock(sup);
            start();
            Construction.Construction construction = new Construction.Construction();
            select(Database.field<ToolStripComboBox>(construction, "cb_supplier"), sup.id);
            select(Database.field<ToolStripComboBox>(construction, "cb_stock"), st.id);

            // Clearing the type text makes checkFields list "Type". It is called directly, so no
            // MessageBox appears.
            Database.field<TextBox>(construction, "tb_type").Text = "";

            // btn_save_Click_1 shows "Please enter the following data:\n" + this list and saves nothing
            Assert.Equal("Type" + Environment.NewLine, Database.call(construction, "checkFields"));
        }

        [Fact]
        public void NewStockCreatesTheItemUnderItsSupplierWithItsCode()
        {
            Supplier sup = supplier(0);
            stock(sup);
            start();
            NewStock form = new NewStock();
            select(Database.field<ComboBox>(form, "cb_supplier_selected"), sup.id);
            Database.field<ComboBox>(form, "cb_labour_rate_type").SelectedIndex = 0;
            Database.field<ComboBox>(form, "cb_stock_type").SelectedIndex = 0;
            Database.field<ComboBox>(form, "cb_brick_price_type").Text = "Per 1000 bricks";
            Database.field<TextBox>(form, "tb_type").Text = "Cobble";
            Database.field<TextBox>(form, "tb_colour").Text = "Red";
            Database.field<TextBox>(form, "tb_size").Text = "100x100";
            Database.field<TextBox>(form, "tb_bricks_per_m2").Text = "40";
            Database.field<TextBox>(form, "tb_bricks_per_1000_bricks").Text = "3000";
            Database.field<TextBox>(form, "tb_bricks_in_pallet").Text = "400";
            Database.field<TextBox>(form, "tb_Rbrick").Text = "120";
            Database.field<TextBox>(form, "tb_Rwastage").Text = "6";
            Database.field<TextBox>(form, "tb_Rcartage").Text = "15";
            Database.field<TextBox>(form, "tb_Ccartage").Text = "16";

            // Handlers are invoked with a null sender and EventArgs.Empty, as a click would do
            // without a visible form.
            Database.call(form, "btn_create_new_Click", null, EventArgs.Empty);

            ArrayList found = db.retrieveAll(new Stock(), "WHERE supplier = " + sup.id + " AND type = 'Cobble'");
            Stock created = (Stock)Assert.Single(found);
            // The code becomes the supplier code plus the new row's id, not the "1" suffix that
            // stock() uses.
            Assert.Equal(sup.supplier_code + created.id, created.stock_code);
            Assert.True(created.price_at_0 > 0);
            // The new item appears in getStockCB only after refresh reloads the cache.
            wrapper.refresh();
            Assert.Contains(wrapper.getStockCB(sup.id), item => ((ComboBoxItem)item).id == created.id);
        }

        [Fact]
        public void ExtraStockIsAddedAndEditedWithItsPrices()
        {
            Supplier sup = supplier(1);
            start();
            // A null stock with false opens the dialog for adding. Passing a stock with false
            // edits it, and passing one with true re-prices it, as BalancingAnExtraStock shows.
            AddEditExtraStock form = new AddEditExtraStock(null, false);
            select(Database.field<ComboBox>(form, "cb_supplier"), sup.id);
            Database.field<TextBox>(form, "tb_name").Text = "Edging";
            Database.field<TextBox>(form, "tb_colour").Text = "Grey";
            Database.field<TextBox>(form, "tb_Rlabour").Text = "10";
            Database.field<TextBox>(form, "tb_price").Text = "90";
            Database.field<NumericUpDown>(form, "nudProfitPercent").Value = 25;
            Database.field<NumericUpDown>(form, "nudCom").Value = 5;

            Database.call(form, "btn_save_Click", null, EventArgs.Empty);

            Stock added = (Stock)Assert.Single(db.retrieveAll(new Stock(), "WHERE supplier = " + sup.id));
            // Extra items get "EXT" plus their id whatever the supplier's own code is.
            Assert.Equal("EXT" + added.id, added.stock_code);
            // The figures fit a cost of 100 (labour 10 plus price 90) divided by 0.75 and rounded
            // up to 133.34. 6.667 is 5% and 26.668 is 20% of that price, so the 25% profit setting
            // here includes the 5% commission.
            Assert.Equal(133.34, added.price_at_0);
            Assert.Equal(6.667, added.extra_commission, 3);
            Assert.Equal(26.668, added.profit, 3);
            Assert.Equal(0, added.rands_override_extra);

            form = new AddEditExtraStock(added, false);
            // Reopening the saved item shows the same 25% again.
            Assert.Equal(25, (double)Database.field<NumericUpDown>(form, "nudProfitPercent").Value, 1);
            Database.field<TextBox>(form, "tb_price").Text = "190";
            Database.call(form, "btn_save_Click", null, EventArgs.Empty);

            Stock edited = load(added.id);
            Assert.Equal("EXT" + added.id, edited.stock_code);
            // With price 190 the cost is 200, and 200 / 0.75 = 266.667 becomes 266.67. The code
            // stays the same on edit.
            Assert.Equal(266.67, edited.price_at_0);

            wrapper.refresh();    // as btn_extra_edit_Click does after the dialog
            Construction.Construction construction = new Construction.Construction();
            select(Database.field<ToolStripComboBox>(construction, "cb_extra_supplier"), sup.id);
            Assert.Equal(added.id, ((Stock)Database.field<SELTEZAGrid>(construction, "grid_extra_stock").getObjectFromRow(0)).id);
        }

        [Fact]
        public void BalancingAnExtraStockRepricesItFromItsFigures()
        {
            // balanceAllStock (behind a MessageBox) re-prices every extra item through AddEditExtraStock(stock, true)
            Supplier sup = supplier(1);
            start();
            // Saved with a stale price_at_0 of 100 and the same labour, brick, commission and
            // profit figures that the dialog path produced, so re-pricing should land on the same
            // 133.34.
            Stock extra = (Stock)db.save(new Stock { deleted = "no", supplier = sup.id, stock_code = "EXT", name = "Edging", colour = "Grey",
                rands_labour = 10, rands_brick = 90, extra_commission = 6.667, profit = 26.668, price_at_0 = 100 });

            // The dialog is only constructed; with true the constructor itself saves the new
            // price.
            new AddEditExtraStock(extra, true);

            Assert.Equal(133.34, load(extra.id).price_at_0);
        }

        [Fact]
        public void ViewAllStockPicksAStockIntoTheTab()
        {
            Supplier sup = supplier(0);
            Stock first = stock(sup);
            Stock second = stock(sup);
            second.colour = "Red";
            db.save(second);
            start();
            Construction.Construction construction = new Construction.Construction();
            select(Database.field<ToolStripComboBox>(construction, "cb_supplier"), sup.id);
            ViewAllStockForSupplier view = new ViewAllStockForSupplier(sup, construction, 0);
            SELTEZAGrid grid = Database.field<SELTEZAGrid>(view, "grid_stock");
            // Grid order is not assumed, so the index is whichever row holds the second item.
            int index = ((Stock)grid.getObjectFromRow(0)).id == second.id ? 0 : 1;
            // Clearing first leaves only the chosen row selected when OK reads it.
            grid.clearSelection();
            Database.call(grid, "selectRow", index);

            Database.call(view, "btn_ok_Click", null, EventArgs.Empty);

            Assert.Equal(second.id, Database.field<Stock>(construction, "stock").id);
            // The tab's stock combo text is built as type, colour and size separated by spaces.
            Assert.Equal(second.type + " " + second.colour + " " + second.size, Database.field<ToolStripComboBox>(construction, "cb_stock").Text);
        }

        [Fact]
        public void ChangeSupplierPriceRaisesItsStockAndReprices()
        {
            Supplier sup = supplier(0);
            Stock st = stock(sup);
            start();
            wrapper.profit = exampleProfit();
            AlterStock form = new AlterStock();
            select(Database.field<ComboBox>(form, "cb_supplier"), sup.id);
            // A 10% rise turns 2000 per 1000 bricks into 2200, brick rands 100 into 110 and
            // wastage 5 into 5.5. The 0% price must then exceed the worked example's 268.25.
            Database.field<NumericUpDown>(form, "nud_percent").Value = 10;

            Database.call(form, "btn_ok_Click", null, EventArgs.Empty);

            Stock changed = load(st.id);
            Assert.Equal(2200, changed.price_per_1000_bricks);
            Assert.Equal(110, changed.rands_brick);
            Assert.Equal(5.5, changed.rands_wastage_amount_in_rands);
            Assert.True(changed.price_at_0 > 268.25);
        }

        [Fact]
        public void PrintPriceListWritesThePdf()
        {
            Supplier sup = supplier(0);
            Stock st = stock(sup);
            start();
            // One second is taken off so a file written within the same second as this line still
            // passes the >= check.
            DateTime before = DateTime.Now.AddSeconds(-1);

            Database.call(new RaldeVik.Reports.PrintStock(), "btn_print_Click", null, EventArgs.Empty);

            string prefix = wrapper.FileLocations + "PriceList\\PriceList ";
            string file = null;
            // The last file whose path contains the price-list prefix and was written since the
            // check started is kept.
            foreach (string f in Directory.GetFiles("."))
                if (f.Contains(prefix) && File.GetLastWriteTime(f) >= before)
                    file = f;
            Assert.NotNull(file);
            // The list holds tab-separated lines of code, type, colour and size.
            Assert.Contains(st.stock_code + "\tBevel\tCharcoal\t200x100", File.ReadAllText(file));
        }

        [Fact]
        public void SetupAddsASupplierAStockTypeAndALabourRate()
        {
            start();
            Construction.Construction construction = new Construction.Construction();
            // Construction is built before Setup adds anything, so the asserts show that refresh
            // brings in the new entries.
            Setup setup = new Setup();
            string code = "S" + Guid.NewGuid().ToString("N").Substring(0, 5);
            Database.field<TextBox>(setup, "tb_supplier_name").Text = "Supplier " + code;
            Database.field<TextBox>(setup, "tb_supplier_code").Text = code;
            Database.call(setup, "btn_add_supplier_Click", null, EventArgs.Empty);
            Database.field<TextBox>(setup, "tb_stock_type").Text = "Type " + code;
            Database.call(setup, "btn_add_stock_type_Click", null, EventArgs.Empty);
            NewLabourRate labourRate = new NewLabourRate();
            Database.field<TextBox>(labourRate, "tb_labour_name").Text = "Rate " + code;
            Database.field<TextBox>(labourRate, "tb_labour_rate_rands").Text = "70";
            Database.field<TextBox>(labourRate, "tb_labour_rate_comm_rands").Text = "80";
            Database.call(labourRate, "btn_save_new_labour_Click", null, EventArgs.Empty);

            wrapper.refreshLabourRates();    // as btn_labour_rate_Click does after the dialog
            construction.refresh();          // as btn_setup_Click does after Setup

            Assert.Contains(Database.field<ComboBox>(construction, "cb_supplier_selected").Items.Cast<ComboBoxItem>(), item => item.text == "Supplier " + code);
            Assert.Contains(Database.field<ComboBox>(construction, "cb_stock_type").Items.Cast<ComboBoxItem>(), item => item.text == "Type " + code);
            Assert.Contains(Database.field<ComboBox>(construction, "cb_labour_rate_type").Items.Cast<ComboBoxItem>(), item => item.text == "Rate " + code);
            // The labour rate dialog stores the residential rands in rate_res and the commercial
            // rands in rate_com.
            Labour_Rate rate = (Labour_Rate)Assert.Single(db.retrieveAll(new Labour_Rate(), "WHERE name = 'Rate " + code + "'"));
            Assert.Equal(70, rate.rate_res);
            Assert.Equal(80, rate.rate_com);
        }

        [Fact]
        public void SetupIsDisabledWithoutCanUseSetup()
        {
            start();
            // The employee is swapped before Construction is built, so the new tab sees an
            // employee without the setup right.
            RaldeVikCache.getCache().employee = new Employee { can_use_setup = 0, can_work_with_stock = 1, can_view_profit = 1 };

            Construction.Construction construction = new Construction.Construction();

            Assert.False(Database.field<ToolStripButton>(construction, "btn_setup").Enabled);
        }

        // Price rules (ConstructionPriceCalculator)

        private static ArrayList price(Stock st)
        {
            // The result holds the commercial rows at [0] and the residential rows at [1], each a
            // string array per row. It is empty for stock of an extra supplier.
            return new ConstructionPriceCalculator().returnObjectsToGridForStock(st);
        }

        [Fact]
        public void ResidentialRowsFollowTheWorkedExample()
        {
            Supplier sup = supplier(0);
            Stock st = stock(sup);
            start();
            wrapper.profit = exampleProfit();

            ArrayList rows = (ArrayList)price(st)[1];

            Assert.Equal(new[] { "268.25", "253.50", "239.09", "225.00" }, new[] { 0, 1, 2, 3 }.Select(i => ((string[])rows[i])[1]));
            string[] zero = (string[])rows[0];
            // 26.83 and 13.42 are 10% and 5% of 268.25, matching comm_percent_zero and
            // over_ride_percent_zero in the example.
            Assert.Equal(new[] { "26.83", "13.42", "40.00", "14.92" }, new[] { zero[8], zero[9], zero[10], zero[11] });
            // The last column carries the stock id as text.
            Assert.Equal(st.id.ToString(), zero[12]);
        }

        [Fact]
        public void CommercialRowFollowsTheWorkedExample()
        {
            Supplier sup = supplier(0);
            Stock st = stock(sup);
            start();
            wrapper.profit = exampleProfit();

            ArrayList commercial = (ArrayList)price(st)[0];

            Assert.Equal("268.19", ((string[])Assert.Single(commercial))[1]);
            Assert.Equal(268.19, load(st.id).comm_price, 2);
        }

        [Fact]
        public void SpecialStockUsesItsOwnFiguresOnEveryRow()
        {
            Supplier sup = supplier(0);
            Stock st = stock(sup);
            // The special figures are set only on the object passed to price(), not saved. Every
            // residential row then shows the same price and breakdown, and the commercial price
            // changes too.
            st.special = 1; st.special_prof = 35; st.special_over = 5; st.special_comm = 10; st.special_cons = 15;
            start();
            wrapper.profit = exampleProfit();

            ArrayList result = price(st);

            foreach (string[] r in (ArrayList)result[1])
                Assert.Equal(new[] { "255.20", "25.65", "11.55", "35.00" }, new[] { r[1], r[8], r[9], r[10] });
            Assert.Equal("270.41", ((string[])((ArrayList)result[0])[0])[1]);
        }

        [Fact]
        public void BrickOnlySpecialTakesTheSpecialBrickAndWastage()
        {
            Supplier sup = supplier(0);
            Stock st = stock(sup);
            // Only the passed object changes. The special brick price 80 and wastage 4 replace 100
            // and 5 in columns 3 and 4, lowering the 0% price to 243.54.
            st.brick_only_special = 1; st.brick_special_price = 80; st.brick_special_wastage = 4;
            start();
            wrapper.profit = exampleProfit();

            string[] zero = (string[])((ArrayList)price(st)[1])[0];

            Assert.Equal(new[] { "243.54", "80.00", "4.00" }, new[] { zero[1], zero[3], zero[4] });
        }

        [Fact]
        public void ExtraSupplierStockIsNotPriced()
        {
            Supplier sup = supplier(1);
            Stock st = stock(sup);
            start();

            Assert.Empty(price(st));
        }

        // Extra stock pricing (AddEditExtraStock.save)

        private static Stock saveExtra(Supplier sup, string labour, string price, decimal profit, decimal commission, string check)
        {
            // check names a CheckBox field to tick, or null for none. The private save method is
            // called directly, and the newest row of the supplier is read back by id.
            AddEditExtraStock form = new AddEditExtraStock(null, false);
            select(Database.field<ComboBox>(form, "cb_supplier"), sup.id);
            Database.field<TextBox>(form, "tb_name").Text = "Item";
            Database.field<TextBox>(form, "tb_colour").Text = "Grey";
            Database.field<TextBox>(form, "tb_Rlabour").Text = labour;
            Database.field<TextBox>(form, "tb_price").Text = price;
            Database.field<NumericUpDown>(form, "nudProfitPercent").Value = profit;
            Database.field<NumericUpDown>(form, "nudCom").Value = commission;
            if (check != null)
                Database.field<CheckBox>(form, check).Checked = true;
            Database.call(form, "save");
            return (Stock)db.retrieveAll(new Stock(), "WHERE supplier = " + sup.id + " ORDER BY id DESC")[0];
        }

        [Fact]
        public void ExtraWithOverrideKeepsWhatCommissionAndProfitLeave()
        {
            Supplier sup = supplier(1);
            start();

            Stock st = saveExtra(sup, "10", "90", 25, 5, "cbAddOverride");

            Assert.Equal(133.34, st.price_at_0);
            // Whatever is left after commission, profit and the cost of 100 goes to the override
            // amount, here about 0.005.
            Assert.Equal(133.34 - 6.667 - 26.668 - 100, st.rands_override_extra, 6);
        }

        [Fact]
        public void PetrolPaysTheWholePriceAsCommission()
        {
            Supplier sup = supplier(1);
            start();

            Stock st = saveExtra(sup, "0", "250", 0, 100, "cbIsPetrol");

            // At 100% commission the whole price of 250 is commission and the brick rands is 0.
            Assert.Equal(250, st.price_at_0);
            Assert.Equal(250, st.extra_commission);
            Assert.Equal(0, st.rands_brick);
            Assert.Equal(1, st.petrol);
        }

        [Fact]
        public void ProfitOnlyHasNoCommissionAndTheMerchantPriceAsProfit()
        {
            Supplier sup = supplier(1);
            start();

            Stock st = saveExtra(sup, "0", "50", 20, 5, "cbProfit");

            // 62.5 is 50 / (1 - 0.2). Commission drops to 0 despite the 5% setting, and profit
            // holds the 50 entered as the price.
            Assert.Equal(62.5, st.price_at_0);
            Assert.Equal(0, st.extra_commission);
            Assert.Equal(50, st.profit);
            Assert.Equal(1, st.profit_only);
        }
    }
}
