/*
 * Exercises the order window end to end against a live database. Each test logs in and saves its
 * own leads, job cards, suppliers, stock and lines through the cached connection. It then opens an
 * OrderWindow over the reloaded card, sets its controls and calls its handlers by name, and reads
 * rows, labels or written files back to check the result. The static helpers build rows in
 * dependency order: a lead before its card, a supplier before its stock, and a card and stock
 * before a line. The tests share the cache, its region setting and the output folders.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using RaldeVik.Cache;
using RaldeVik.Common;
using RaldeVik.Orders;
using RaldeVik.Qservice;
using Xunit;

namespace RaldeVik.Tests
{
    /// <summary>
    /// xUnit runs the tests of one collection one after another, so tests that change the shared
    /// cache or its region do not overlap.
    /// </summary>
    [Collection("database")]
    public class OrderWindowTests
    {
        /// <summary>
        /// Every helper and test reads and writes through this one cached connection, so rows saved
        /// here are the ones the window later loads.
        /// </summary>
        private static RaldeVik.MYSQL.MYSQL_connect db
        {
            get { return RaldeVikCache.getCache().connect; }
        }

        /// <summary>
        /// Saves a fresh residential lead each time, so each job card gets a lead id of its own.
        /// </summary>
        private static Leads lead(string surname)
        {
            return (Leads)db.save(new Leads { first_names = "Jane", surname = surname, email_address = "jane@example.com", residential_or_commercial = "Residential", deleted = "no" });
        }

        /// <summary>
        /// The card's figures are consistent with each other: a contract price of 1150 is the sale
        /// price of 1000 plus 150 VAT, which the new-order test also expects the window to derive.
        /// </summary>
        private static Jobcard jobcard(string surname, int newOrder)
        {
            // The lead is saved first because the card stores the lead's generated id.
            Leads l = lead(surname);
            return (Jobcard)db.save(new Jobcard { lead = l.id, first_names = "Jane", surname = surname, email_address = "jane@example.com", street_type = "Residential", new_order = newOrder, deleted = "no", date_created = "2026-01-01", contract_price = 1150, sale_price = 1000, vat = 150 });
        }

        /// <summary>
        /// A separate supplier is saved for each stock code, so each test's paving stock stands
        /// alone.
        /// </summary>
        private static Stock paving(string code)
        {
            Supplier s = (Supplier)db.save(new Supplier { supplier_name = "Paving Co " + code, supplier_code = "PAV", deleted = "no" });
            Stock stock = new Stock { supplier = s.id, stock_code = code, name = "Cobble", type = "Cobble", colour = "Grey", size = "60mm", deleted = "no", wastage = 5,
                rands_brick = 30, rands_labour = 10, rands_cartage = 5, rands_wastage_amount_in_rands = 2 };
            // the tier prices as the Stock tab's calculator works them out and saves them
            new RaldeVik.Construction.ConstructionPriceCalculator().returnObjectsToGridForStock(stock);
            // Saved only after the calculator has filled the tier prices, so price_at_0 to
            // price_at_15 are stored with the stock.
            return (Stock)db.save(stock);
        }

        /// <summary>
        /// The extra carries a flat 60 price with per-unit commission, override and profit, which
        /// AddStockAddsAPavingLineAndAnExtraThatAreSavedWithTheOrder multiplies by the quantity.
        /// </summary>
        private static Stock extra(string code)
        {
            Supplier s = (Supplier)db.save(new Supplier { supplier_name = "Extra " + code, supplier_code = "EXT", supplier_id = 1, deleted = "no" });
            return (Stock)db.save(new Stock { supplier = s.id, stock_code = code, name = "Edging", deleted = "no", rands_brick = 20, rands_labour = 15, profit = 10,
                price_at_0 = 60, comm_price = 60, extra_commission = 5, rands_override_extra = 2 });
        }

        /// <summary>
        /// Saves a paving line (stock_type 1) with fixed rand figures, so a window opened
        /// afterwards has one existing line to show, remove, balance or print.
        /// </summary>
        private static Jobs job(Jobcard card, Stock stock, double quantity)
        {
            return (Jobs)db.save(new Jobs { order = card.id, stock = stock.id, stock_code = stock.stock_code, quantity = quantity, stock_type = 1, total_price = 1000, actual_sold_at = 1000,
                rands_brick = 300, rands_labour = 100, rands_cartage = 50, rands_commission = 100, rands_override = 50, rands_profit = 300, rands_funds = 30, rands_construction = 20, deleted = "no" });
        }

        /// <summary>
        /// Every test window is opened the same way, over a freshly reloaded card with autobalance
        /// set to true.
        /// </summary>
        private static OrderWindow open(Jobcard card)
        {
            // Refreshing the wrapper first lets the window see the rows the test has just saved.
            RaldeVikCache.getCache().RaldeVikWrapper.refresh();
            // opened over the row as the Orders tab has it
            OrderWindow window = new OrderWindow(reload(card.id), null, 0, null, false, 0);
            Database.set(window, "autobalance", true);
            return window;
        }

        private static Jobcard reload(int id)
        {
            // Returns the first row with that id; if none exists, indexing the empty ArrayList
            // throws.
            return (Jobcard)db.retrieveAll(new Jobcard(), "WHERE id = " + id)[0];
        }

        [Fact]
        public void SavingAJobCardWritesTheClientAndTheDates()
        {
            // The guarantee date is expected to be five years after the completion date typed in.
            Database.login();
            Jobcard card = jobcard("Saver", 2);
            OrderWindow window = open(card);

            Database.field<TextBox>(window, "tb_name").Text = "Janet";
            Database.field<TextBox>(window, "tb_tel_cell").Text = "0821234567";
            Database.field<TextBox>(window, "tbStartingDate").Text = "2026-12-01";
            Database.field<TextBox>(window, "tbCompletionDate").Text = "2026-12-20";
            // The handler is called directly with a null sender, as a click would call it.
            Database.call(window, "btn_save_Click", null, EventArgs.Empty);

            Jobcard saved = reload(card.id);
            Assert.Equal("Janet", saved.first_names);
            Assert.Equal("0821234567", saved.cell_tel);
            Assert.Equal("2026-12-01", saved.starting_date);
            Assert.Equal("2026-12-20", saved.completion_date);
            Assert.Equal("2031-12-20", saved.guarantee_to_date);
        }

        [Fact]
        public void TheEmailCheckOnSaveRefusesAnAddressWithoutAnAt()
        {
            Database.login();
            // An address with an at sign passes the check, and the same text with the at sign
            // replaced by a dot fails.
            Assert.True(RaldeVikCache.getCache().RaldeVikWrapper.IsValidEmail("jane@example.com"));
            Assert.False(RaldeVikCache.getCache().RaldeVikWrapper.IsValidEmail("jane.example.com"));
        }

        [Fact]
        public void AddStockAddsAPavingLineAndAnExtraThatAreSavedWithTheOrder()
        {
            Database.login();
            Jobcard card = jobcard("Adder", 2);
            Stock cobble = paving("PAV-ADD");
            Stock edging = extra("EXT-ADD");
            // The 120 is the extra's two units at its 60 price.
            card.sale_price += 10 * cobble.price_at_0 + 120;    // sold for its new lines too, whose brick cost the balance counts
            db.save(card);
            Jobs prior = job(card, cobble, 5);    // a saved card with a line, whose stock to order Balance sets up
            OrderWindow window = open(card);

            Database.field<TextBox>(window, "tb_search_code").Text = "PAV-ADD";
            Database.call(window, "tb_search_code_KeyDown", null, new KeyEventArgs(Keys.Return));
            // The search by code leaves the found stock in stockSelected, which AddStock takes;
            // the 1 here matches the stock_type 1 asserted on the paving line.
            AddStock add = new AddStock(Database.field<Stock>(window, "stockSelected"), window, 1, 2);
            Database.field<NumericUpDown>(add, "numericUpDown1").Value = 10;
            Database.call(add, "btn_add_Click", null, EventArgs.Empty);

            Database.field<TextBox>(window, "tb_search_code").Text = "EXT-ADD";
            Database.call(window, "tb_search_code_KeyDown", null, new KeyEventArgs(Keys.Return));
            // Here the type 2 matches the stock_type 2 asserted on the extra line.
            AddStock addExtra = new AddStock(Database.field<Stock>(window, "stockSelected"), window, 2, 2);
            Database.field<NumericUpDown>(addExtra, "numericUpDown1").Value = 2;
            // Enter in the sold-at box runs that box's handler before the add, in the order a user
            // would.
            Database.call(addExtra, "tb_csold_at_KeyDown", null, new KeyEventArgs(Keys.Return));
            Database.call(addExtra, "btn_add_Click", null, EventArgs.Empty);

            // The order is balanced before it is saved.
            window.dothebalance(false);
            Database.call(window, "btn_save_Click", null, EventArgs.Empty);

            // Filtering on ids above the prior line's id leaves only the two lines added here, and
            // ordering by id puts the paving line first.
            ArrayList saved = db.retrieveAll(new Jobs(), "WHERE `order` = " + card.id + " AND id > " + prior.id + " ORDER BY id");
            Assert.Equal(2, saved.Count);
            Jobs pavingLine = (Jobs)saved[0];
            Assert.Equal(1, pavingLine.stock_type);
            Assert.Equal(10, pavingLine.quantity);
            // Ten units at the 0 % tier price converted by returnPriceInRands, compared to six
            // decimals.
            Assert.Equal(10 * Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(cobble.price_at_0.ToString())), pavingLine.total_price, 6);
            Assert.Equal(0, pavingLine.discount);
            // Labour is per unit: 10 units times the stock's rands_labour of 10 gives 100.
            Assert.Equal(100, pavingLine.rands_labour);
            Assert.True(pavingLine.rands_commission > 0 && pavingLine.rands_override > 0 && pavingLine.rands_profit > 0);
            Jobs extraLine = (Jobs)saved[1];
            Assert.Equal(2, extraLine.stock_type);
            // Per-unit figures times the quantity of 2: the price is 60 times 2 = 120, the
            // commission 5 times 2 = 10, the override 2 times 2 = 4 and the profit 10 times 2 =
            // 20.
            Assert.Equal(120, extraLine.total_price);
            Assert.Equal(10, extraLine.rands_commission);
            Assert.Equal(4, extraLine.rands_override);
            Assert.Equal(20, extraLine.rands_profit);
            // The over amount is the price less brick, labour and profit per unit times the
            // quantity: 120 minus (20 + 15 + 10) times 2, which is 30.
            Assert.Equal(120 - (20 + 15 + 10) * 2, extraLine.rands_over);
            window.dothebalance(false);    // balanced again, the new line gets its stock to order
            Assert.NotEmpty(db.retrieveAll(new Order_Stock(), "WHERE deleted = 'no' AND job_id = " + pavingLine.id));
        }

        [Theory]
        [InlineData(0, 0)]
        [InlineData(1, 5)]
        [InlineData(2, 10)]
        [InlineData(3, 15)]
        public void APavingLineTakesTheDiscountTierItsPriceFallsIn(int tier, int discount)
        {
            Database.login();
            Jobcard card = jobcard("Tier" + tier, 2);
            Stock cobble = paving("PAV-T" + tier);
            OrderWindow window = open(card);
            Database.set(window, "stockSelected", cobble);
            // Column 8 of each tier row is read as the per-unit commission and column 10 as the
            // per-unit profit, each times 10.
            ArrayList tiers = (ArrayList)new RaldeVik.Construction.ConstructionPriceCalculator().returnObjectsToGridForStock(cobble)[1];
            // Each entry is the price of 10 units at that tier, rounded to cents.
            double[] at = { Math.Round(cobble.price_at_0 * 10, 2), Math.Round(cobble.price_at_5 * 10, 2), Math.Round(cobble.price_at_10 * 10, 2), Math.Round(cobble.price_at_15 * 10, 2) };
            // exactly the 0% price, between two tiers (5%, 10%), or exactly the 15% price
            double price = tier == 0 ? at[0] : tier == 3 ? at[3] : Math.Round((at[tier - 1] + at[tier]) / 2, 2);

            // The line is added straight to the window with quantity 10 and type 1, with no
            // AddStock form.
            window.setTheQuantityAndAddStock(10, 1, price, 0, false, false, "");

            Jobs line = (Jobs)Database.field<ArrayList>(window, "jobs")[0];
            string[] prices = (string[])tiers[tier];
            Assert.Equal(discount, line.discount);
            Assert.Equal(price, line.total_price, 6);
            Assert.Equal(Convert.ToDouble(prices[8]) * 10, line.rands_commission, 6);
            Assert.Equal(Convert.ToDouble(prices[10]) * 10, line.rands_profit, 6);
        }

        [Fact]
        public void RemovingALineOfAnOrderNotYetPaidDeletesItOnSave()
        {
            Database.login();
            Jobcard card = jobcard("Remover", 2);
            Stock cobble = paving("PAV-REM");
            Jobs line = job(card, cobble, 10);
            OrderWindow window = open(card);
            Jobs shown = (Jobs)Database.field<ArrayList>(window, "jobs")[0];
            Database.set(window, "jobSelected", shown);

            // The card is not marked builder_invoiced, so no admin password is asked for before
            // the line is removed.
            Database.call(window, "btnRemove_Click", null, EventArgs.Empty);
            Assert.Empty(Database.field<ArrayList>(window, "jobs"));
            // With its only line gone, the sold-at total shows zero.
            Assert.Equal("0.00", Database.field<TextBox>(window, "tb_ovM2SoldAt").Text);
            Database.call(window, "btn_save_Click", null, EventArgs.Empty);

            Jobs saved = (Jobs)db.retrieveAll(new Jobs(), "WHERE id = " + line.id)[0];
            // The row remains after the save, but its deleted flag no longer reads "no".
            Assert.NotEqual("no", saved.deleted);
        }

        [Fact]
        public void AWrongAdminPasswordRefusesRemovingAPaidLineAndChangingTheContractPrice()
        {
            Database.login();
            Jobcard card = jobcard("Guarded", 2);
            // A builder_invoiced of 1 makes the card's line a paid one, which needs the admin
            // password to remove.
            card.builder_invoiced = 1;
            db.save(card);
            job(card, paving("PAV-GUARD"), 10);
            OrderWindow window = open(card);
            Database.set(window, "jobSelected", Database.field<ArrayList>(window, "jobs")[0]);
            string price = Database.field<Label>(window, "lblContractPrice").Text;

            // The password prompt is answered with a wrong password, and the line stays in the
            // list.
            Database.answering(() => Database.call(window, "btnRemove_Click", null, EventArgs.Empty), Database.password("guess"));
            Assert.Single(Database.field<ArrayList>(window, "jobs"));

            Database.field<NumericUpDown>(window, "nudContractPrice").Value = 2000;
            Database.answering(() => Database.call(window, "nudContractPrice_KeyDown", null, new KeyEventArgs(Keys.Return)), Database.password("guess"));
            // After the wrong password, the contract price label still shows what it showed when
            // the window opened.
            Assert.Equal(price, Database.field<Label>(window, "lblContractPrice").Text);
        }

        [Fact]
        public void BalanceUsesTheNewestBalancingForANewOrderAndSetsUpItsStockToOrder()
        {
            Database.login();
            Jobcard card = jobcard("Balancer", 2);
            job(card, paving("PAV-BAL"), 10);
            OrderWindow window = open(card);
            // The "x" is a marker: the newest balancing replaces it with vo1's commission label,
            // and the older balancings leave it as it is.
            Database.field<Label>(window, "lblVOComm").Text = "x";

            Database.call(window, "btnbalance_Click", null, EventArgs.Empty);

            Assert.Equal(Database.field<VO>(window, "vo1").lblComm.Text, Database.field<Label>(window, "lblVOComm").Text);
            // Balancing also writes the stock to order for the card, and saves the total
            // commission and the metres (10, the line's quantity).
            Assert.NotEmpty(db.retrieveAll(new Order_Stock(), "WHERE order_id = " + card.id));
            Jobcard saved = reload(card.id);
            Assert.Equal(Convert.ToDouble(Database.field<Label>(window, "lblTotalComm").Text), saved.total_com);
            Assert.Equal(10, saved.actual_metres);
        }

        [Fact]
        public void BalanceUsesTheOldBalancingForAnOrderMarkedNewOrderOne()
        {
            Database.login();
            Jobcard card = jobcard("OldBalancer", 1);
            job(card, paving("PAV-OLD"), 10);
            OrderWindow window = open(card);
            Database.field<Label>(window, "lblVOComm").Text = "x";

            // dothebalance is called directly here; for new_order 1 the label keeps its marker but
            // the stock to order and totals are still saved.
            window.dothebalance(false);

            Assert.Equal("x", Database.field<Label>(window, "lblVOComm").Text);
            Assert.NotEmpty(db.retrieveAll(new Order_Stock(), "WHERE order_id = " + card.id));
            Jobcard saved = reload(card.id);
            Assert.Equal(Convert.ToDouble(Database.field<Label>(window, "lblTotalComm").Text), saved.total_com);
            Assert.Equal(10, saved.actual_metres);
        }

        [Fact]
        public void BalanceLeavesOldOrdersOutsideJhbToTheOldestBalancing()
        {
            Database.login();
            Jobcard card = jobcard("Oldest", 0);
            job(card, paving("PAV-OLDEST"), 10);
            OrderWindow window = open(card);
            Database.field<Label>(window, "lblVOComm").Text = "x";
            // With timer1 null, the oldest balancing fails at its first step, before any row is
            // written.
            Database.set(window, "timer1", null);
            // The region is switched so the card falls outside JHB, and the finally block restores
            // JHB for the tests that follow.
            RaldeVikCache.getCache().RaldeVikWrapper.glob.region = "CPT";
            try
            {
                // OldBalanceButton ends in a message box, so it is stopped at its first step (timer1)
                Assert.Throws<System.Reflection.TargetInvocationException>(() => Database.call(window, "dothebalance", false));
            }
            finally
            {
                RaldeVikCache.getCache().RaldeVikWrapper.glob.region = "JHB";
            }
            Assert.Equal("x", Database.field<Label>(window, "lblVOComm").Text);
            // No stock to order is written, so the newer balancings were not run for this card.
            Assert.Empty(db.retrieveAll(new Order_Stock(), "WHERE order_id = " + card.id));
        }

        [Fact]
        public void APaymentIsSavedAndItsReceiptWritten()
        {
            Database.login();
            Jobcard card = jobcard("Payer", 2);
            job(card, paving("PAV-PAY"), 10);
            OrderWindow window = open(card);
            Database.field<NumericUpDown>(window, "nud_Payment").Value = 500;

            // The first payment of 500 becomes both the amount paid and the deposit.
            Database.call(window, "btn_pay_Click", null, EventArgs.Empty);

            Payments payment = (Payments)db.retrieveAll(new Payments(), "WHERE jobcard = " + card.id)[0];
            Assert.Equal(500, payment.amount);
            Assert.Equal("Admin User", payment.employee);
            Assert.Equal(500, reload(card.id).payment_made);
            Assert.Equal(500, reload(card.id).deposit);
            Database.field<NumericUpDown>(window, "nud_Payment").Value = 100;
            // A second payment of 100 raises the total paid to 600, and the deposit stays at the
            // first payment's 500.
            Database.call(window, "btn_pay_Click", null, EventArgs.Empty);
            Assert.Equal(600, reload(card.id).payment_made);
            Assert.Equal(500, reload(card.id).deposit);    // a later payment is not a deposit
            // The receipt file is named from the order id and the payment id, under the Receipts
            // folder of FileLocations.
            string receipt = RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "Receipts\\Order Number " + card.id + " Receipt " + payment.id + ".pdf";
            Assert.True(File.Exists(receipt));
            Assert.Contains("500.00", File.ReadAllText(receipt));
        }

        [Fact]
        public void ACreditNoteNeedsTheAdminPasswordAndIsSavedForTheOrder()
        {
            Database.login();
            Jobcard card = jobcard("Credited", 2);
            OrderWindow window = open(card);

            // With a wrong password no credit note form is filled in, and no row is saved.
            Database.answering(() => Database.call(window, "btnCreditNiote_Click", null, EventArgs.Empty), Database.password("guess"));
            Assert.Empty(db.retrieveAll(new Credit_Note(), "WHERE jobcard = " + card.id));

            // With the real admin password, the callback fills in the credit note form that opens
            // and confirms it.
            Database.answering(() => Database.call(window, "btnCreditNiote_Click", null, EventArgs.Empty), Database.password(RaldeVikCache.getCache().RaldeVikWrapper.glob.admin_password), form =>
            {
                Database.field<NumericUpDown>(form, "nudAmount").Value = 100;
                Database.field<RichTextBox>(form, "tbNote").Text = "Broken edging";
                Database.call(form, "btnOK_Click", null, EventArgs.Empty);
            });

            Credit_Note note = (Credit_Note)Assert.Single(db.retrieveAll(new Credit_Note(), "WHERE jobcard = " + card.id));
            Assert.Equal(100, note.amount);
            Assert.Equal("Broken edging", note.note);
            // The window's credit label shows the saved amount straight away.
            Assert.Equal("100", Database.field<Label>(window, "lblCredit").Text);
        }

        [Fact]
        public void ANewOrderFromALeadTakesTheContractPriceTypedAndIsSaved()
        {
            Database.login();
            Leads l = lead("Newcomer");
            // No card is passed, so the window starts a new order, which populateFromlead fills
            // from the lead.
            OrderWindow window = new OrderWindow(null, null, 0, null, false, 0);
            window.populateFromlead(l);
            Database.set(window, "autobalance", true);
            NumericUpDown price = Database.field<NumericUpDown>(window, "nudContractPrice");
            price.Value = 1150;

            // Enter in the contract price box works the sale price back from 1150, and the label
            // shows 1,000.00 without the VAT.
            Database.call(window, "nudContractPrice_KeyDown", null, new KeyEventArgs(Keys.Return));
            Assert.Equal("1,000.00", Database.field<Label>(window, "lblDSalePrice").Text);
            Database.call(window, "btn_save_Click", null, EventArgs.Empty);

            Jobcard saved = (Jobcard)db.retrieveAll(new Jobcard(), "WHERE lead = " + l.id)[0];
            Assert.Equal(1150, saved.contract_price);
            Assert.Equal(1000, saved.sale_price);
            Assert.Equal("Newcomer", saved.surname);
            Assert.Equal(2, saved.new_order);
            // Only after this second save does the reloaded card give returnVAT the 15 it expects.
            Database.call(window, "btn_save_Click", null, EventArgs.Empty);    // saved again, now with its date_created
            Assert.Equal(15, RaldeVikCache.getCache().RaldeVikWrapper.returnVAT(reload(saved.id)));
        }

        [Fact]
        public void AVoJobCardIsCreatedForItsOrder()
        {
            Database.login();
            Jobcard parent = jobcard("VoParent", 2);
            // Both passes create a VO for the same parent card.
            for (int made = 0; made < 2; made++)    // a second VO for the same order
            {
                // The true argument and the parent's id open the window for a VO of that parent.
                OrderWindow window = new OrderWindow(null, null, 0, null, true, parent.id);
                window.populateFromlead((Leads)db.retrieveAll(new Leads(), "WHERE id = " + parent.lead)[0]);
                Database.set(window, "autobalance", true);

                Database.call(window, "btn_save_Click", null, EventArgs.Empty);
            }

            // Only the first VO found is checked here; dispatchOrders below must still load the
            // parent's VOs.
            Jobcard vo = (Jobcard)db.retrieveAll(new Jobcard(), "WHERE is_vo = 1 AND vo_jobcard = " + parent.id)[0];
            Assert.Equal("VoParent", vo.surname);
            RaldeVikCache.getCache().RaldeVikWrapper.dispatchOrders();    // the Orders tab loads with both
            // VoJobcards is looked up by the parent card's id.
            Assert.NotNull(RaldeVikCache.getCache().RaldeVikWrapper.VoJobcards[parent.id]);
        }

        [Fact]
        public void AVoLineIsBalancedUpdatedAndSaved()
        {
            Database.login();
            Jobcard card = jobcard("VoLines", 2);
            Stock cobble = paving("PAV-VO");
            OrderWindow window = open(card);
            Database.set(window, "stockSelected", cobble);
            VO vo1 = Database.field<VO>(window, "vo1");

            // With the fifth argument true, the line goes to vo1's voJobs, which is read below,
            // rather than to the window's jobs.
            window.setTheQuantityAndAddStock(10, 1, 1000, 0, true, false, "");
            Database.field<NumericUpDown>(vo1, "nudContractPrice").Value = 1150;
            Database.call(vo1, "nudContractPrice_KeyDown", null, new KeyEventArgs(Keys.Return));
            Database.call(vo1, "btnBalanceVo_Click", null, EventArgs.Empty);
            // Balancing the VO shows its contract price on the main window as well.
            Assert.Equal("1,150.00", Database.field<Label>(window, "lblVOPrc").Text);

            Vo_Job line = (Vo_Job)vo1.voJobs[0];
            UpdateVo update = new UpdateVo(vo1, line);
            Database.field<NumericUpDown>(update, "nudQuantity").Value = 12;
            // The quantity is changed through the UpdateVo form, and the main window's save then
            // writes it to the line's row.
            Database.call(update, "btnOK_Click", null, EventArgs.Empty);
            Database.call(window, "btn_save_Click", null, EventArgs.Empty);

            Vo saved = (Vo)db.retrieveAll(new Vo(), "WHERE jobcard = " + card.id)[0];
            Assert.Equal(1150, saved.contract_price);
            Vo_Job savedLine = (Vo_Job)db.retrieveAll(new Vo_Job(), "WHERE vo = " + saved.id)[0];
            Assert.Equal(12, savedLine.quantity);
            // The VO's contract price is also saved on the card as vo_price.
            Assert.Equal(1150, reload(card.id).vo_price);
        }

        [Fact]
        public void AVoBalanceEndsWhenItsShortfallIsMetOrNoLineCanBeDiscounted()
        {
            Database.login();
            Stock cobble = paving("PAV-VO-MET");
            OrderWindow met = open(jobcard("VoMet", 2));
            Database.set(met, "stockSelected", cobble);
            // Two VO lines are added, 16 units and then 1 unit, both at a sold price of 1000.
            met.setTheQuantityAndAddStock(16, 1, 1000, 0, true, false, "");
            met.setTheQuantityAndAddStock(1, 1, 1000, 0, true, false, "");
            VO metVo = Database.field<VO>(met, "vo1");
            // the first line's step to its 5 % price meets the shortfall to the cent
            Assert.True(balances(metVo, 2288.58m));
            // Only the first line is discounted, to its 5 % tier, and the second stays at 0 %.
            Assert.Equal(5, ((Vo_Job)metVo.voJobs[0]).balanced_to_percent);
            Assert.Equal(0, ((Vo_Job)metVo.voJobs[1]).balanced_to_percent);

            OrderWindow extras = open(jobcard("VoExtras", 2));
            Database.set(extras, "stockSelected", extra("EXT-VO"));
            // An extra at its own 60 price, for which the test expects the balance to end without
            // meeting a shortfall.
            extras.setTheQuantityAndAddStock(2, 2, 60, 0, true, false, "");
            VO extrasVo = Database.field<VO>(extras, "vo1");
            Assert.True(balances(extrasVo, 100));
        }

        // Balances a VO at a contract price on a thread of its own, so that a balance that never ends fails the test.
        private static bool balances(VO vo, decimal contractPrice)
        {
            Database.field<NumericUpDown>(vo, "nudContractPrice").Value = contractPrice;
            Database.call(vo, "nudContractPrice_KeyDown", null, new KeyEventArgs(Keys.Return));
            // The balance runs on a separate thread, so a balance that keeps looping holds up only
            // that thread.
            System.Threading.Thread balancing = new System.Threading.Thread(() => Database.call(vo, "btnBalanceVo_Click", null, EventArgs.Empty));
            // As a background thread, a balance still running does not keep the test process
            // alive.
            balancing.IsBackground = true;
            balancing.Start();
            // Join returns false if the balance has not finished within 20 seconds, and the
            // calling assertion then fails.
            return balancing.Join(20000);
        }

        [Theory]
        [InlineData("btnPrint_Click", "JobCards\\Order Number ")]
        [InlineData("btnInvoiceBuilder_Click", "BuilderInvoices\\Order Number ")]
        [InlineData("btnInvoiceSalesRep_Click", "salesRepInvoices\\Order Number ")]
        [InlineData("btnPayOverride_Click", "OverRidePaid\\Override Order Number ")]
        [InlineData("btnPrintConstruction_Click", "Construction\\Order Number ", "CONSTRUCTION")]
        [InlineData("btnPrintFunds_Click", "Funds\\Order Number ", "FUNDS")]
        public void AJobCardReportIsWrittenAsAPdf(string handler, string file, string heading = "")
        {
            Database.login();
            Jobcard card = jobcard("Report", 2);
            job(card, paving("PAV-" + handler), 10);
            // The card is given a stock-to-order row before any report is written.
            db.save(new Order_Stock { order_id = card.id, deleted = "no" });
            OrderWindow window = open(card);

            Database.call(window, handler, null, EventArgs.Empty);

            // The file name ends with the card's id, after the folder and prefix given for each
            // handler.
            string pdf = RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + file + card.id + ".pdf";
            Assert.True(File.Exists(pdf));
            Assert.NotEqual("", File.ReadAllText(pdf));
            Assert.Contains(heading, File.ReadAllText(pdf));
        }

        [Fact]
        public void LockTogglesTheOrdersLock()
        {
            Database.login();
            Jobcard card = jobcard("Locked", 2);
            OrderWindow window = open(card);

            // Each click flips the saved lock, first to 1 and then back to 0.
            Database.call(window, "btnLock_Click", null, EventArgs.Empty);
            Assert.Equal(1, reload(card.id).locked);
            Database.call(window, "btnLock_Click", null, EventArgs.Empty);
            Assert.Equal(0, reload(card.id).locked);
        }

        [Fact]
        public void PetrolPaidTickedOnAPaidOrderIsSavedWithItsDate()
        {
            Database.login();
            Jobcard card = jobcard("Petrol", 2);
            card.payment_made = 500;
            card.builder_invoiced = 1;
            card.builder_paid_date = "2020-01-02";
            // The card is already paid and builder invoiced, and has a builder paid date to keep.
            db.save(card);
            OrderWindow window = open(card);

            Database.field<CheckBox>(window, "cbPetrolPaid").Checked = true;
            Database.call(window, "btn_save_Click", null, EventArgs.Empty);

            Jobcard saved = reload(card.id);
            Assert.Equal(1, saved.petrol_paid);
            // The petrol date is today's date in year-month-day form, taken when the save runs.
            Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), saved.petrol_paid_date);
            Assert.Equal("2020-01-02", saved.builder_paid_date);    // opening the card keeps the date it was paid on
        }

        [Fact]
        public void ABuilderIsAddedToTheOrderAndRemovedAgain()
        {
            // The builder is saved before login and before the window opens, so cb_builders can
            // offer it.
            Database.connect();
            Employee builder = (Employee)db.save(new Employee { employee_name = "Bob Builder", employee_role = "Builder", deleted = "no" });
            Database.login();
            Jobcard card = jobcard("Built", 2);
            OrderWindow window = open(card);
            ComboBox builders = Database.field<ComboBox>(window, "cb_builders");
            // The builder is picked by its id from the combo's items.
            foreach (ComboBoxItem item in builders.Items)
                if (item.id == builder.id)
                    builders.SelectedItem = item;

            Database.call(window, "btn_addBuilder_Click_2", null, EventArgs.Empty);
            Database.call(window, "btn_save_Click", null, EventArgs.Empty);
            // Builders are saved as a string of ids, each followed by a semicolon; with one
            // builder that is its id and one semicolon.
            Assert.Equal(builder.id + ";", reload(card.id).builders);

            ListView list = Database.field<ListView>(window, "listView1");
            // Reading Handle creates the list's native control before the item is selected, so the
            // remove handler can see the selection.
            IntPtr handle = list.Handle;
            list.Items[0].Selected = true;
            Database.call(window, "btn_RemoveBuilder_Click_2", null, EventArgs.Empty);
            Database.call(window, "btn_save_Click", null, EventArgs.Empty);
            // With the only builder removed, the saved string is empty.
            Assert.Equal("", reload(card.id).builders);
        }

        [Fact]
        public void RepairStockIsAddedToARepairJobCard()
        {
            Database.login();
            Jobcard card = jobcard("Repaired", 2);
            Stock cobble = paving("PAV-REP");
            Repair_Jobcard repair = (Repair_Jobcard)db.save(new Repair_Jobcard { jobcard_id = card.id, surname = "Repaired", deleted = "no" });
            RaldeVikCache.getCache().RaldeVikWrapper.refresh();
            // The window is opened with the repair card, so the repair stock box and add button
            // act on it.
            OrderWindow window = new OrderWindow(reload(card.id), null, 1, repair, false, 0);

            Database.field<TextBox>(window, "tbRepairStockCode").Text = "PAV-REP";
            Database.call(window, "tbRepairStockCode_KeyDown", null, new KeyEventArgs(Keys.Return));
            Database.field<NumericUpDown>(window, "ndRepairQuantity").Value = 4;
            // The button saves a repair line for the repair card found by code, with quantity 4.
            Database.call(window, "button1_Click", null, EventArgs.Empty);

            Repair_Jobs line = (Repair_Jobs)db.retrieveAll(new Repair_Jobs(), "WHERE `order` = " + repair.id)[0];
            Assert.Equal(4, line.quantity);
            Assert.Equal(cobble.id, line.stock);
            // Labour is per unit here too: 4 units times the stock's rands_labour of 10 gives 40,
            // and label78 shows the same figure.
            Assert.Equal(40, line.rands_labour);
            Assert.Equal("40", Database.field<Label>(window, "label78").Text);
        }
    }
}
