/*
 * Loads one extra-stock record into an edit dialog, turns the entered merchant price, labour,
 * profit percent and commission percent back into stored price parts, and saves it through the
 * cache connection. The constructor fills the supplier, labour rate and employee combos, then
 * loadStock converts stored rand amounts into percentages for display. save validates with
 * checkFields, asks about cartage and petrol conflicts, computes price_at_0, profit, commission
 * and override, saves, gives the record an EXT code if needed, and refreshes the cached
 * StockWrapper. With autoBalance the form recomputes and saves an existing record without being
 * shown.
 */
using RaldeVik.Cache;
using RaldeVik.Orders;
using RaldeVik.Qservice;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace RaldeVik.Construction
{
    public partial class AddEditExtraStock : Form
    {
        /// <summary>
        /// Record being edited; when null, save creates a new Stock, so the dialog doubles as an
        /// add form.
        /// </summary>
        Stock stock = null;
        
        /// <summary>
        /// When true, save runs straight from the constructor and the missing-field message is not
        /// shown.
        /// </summary>
        bool autoBalance = false;

        public AddEditExtraStock(object stock,bool autoBalance)
        {
            InitializeComponent();
            this.autoBalance = autoBalance;
            // Set before loadStock so loaded percentages such as 12.35 are shown to two places.
            nudCom.DecimalPlaces = 2; nudProfitPercent.DecimalPlaces = 2;
            this.stock = (Stock)stock;
            // The combos must be filled before loadStock, because it selects the labour rate by
            // index and matches supplier and employee by text.
            cb_supplier.Items.AddRange(RaldeVikCache.getCache().RaldeVikWrapper.getExtraSuppliersCB());
            cb_labour_rate_type.Items.AddRange(RaldeVikCache.getCache().RaldeVikWrapper.getLabourRatesCB());
            cbAllocated.Items.AddRange(RaldeVikCache.getCache().RaldeVikWrapper.getBuilderEmployeesCB());
            loadStock();

            if (autoBalance)
            {
                Visible = false;
                save();
            }
        }

        private void loadStock() // rands_brick REFLECTS HOW IT IS STORED. PR STOCK/M2
        {
            if (stock != null)
            {
                // Supplier name is looked up through the cached wrapper by the stored supplier id;
                // nothing is set when the lookup gives null.
                SupplierWrapper supplier = (SupplierWrapper)RaldeVikCache.getCache().RaldeVikWrapper.suppliers[stock.supplier];
                if (supplier != null) cb_supplier.Text = supplier.supplier.supplier_name;
                tb_colour.Text = stock.colour;
                tb_comments.Text = stock.comments;
                label3.Text = "Stock code: " + stock.stock_code;
                tb_price.Text = stock.rands_brick.ToString();

                try
                {
                    // An index past the end of the list throws and is ignored, leaving no rate
                    // selected. Selecting a rate fires cb_labour_rate_type_SelectedIndexChanged,
                    // which overwrites the labour box; the stored labour is written back further
                    // down.
                    cb_labour_rate_type.SelectedIndex = stock.labour_rate_type;
                }
                catch { }

                double benchMarkPrice;
                double total;

                try
                {
                    // Any failure in the employee lookup or cast is swallowed and the employee
                    // combo keeps its text.
                    EmployeeWrapper bs = (EmployeeWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Employees[stock.allocated_to];
                    if (bs != null) cbAllocated.Text = bs.employee.employee_name;
                }
                catch { }
                cbAllocatedTo.Checked = stock.allocated_to > 0;
                if (stock.labour_rate_type == -1) tb_Rlabour.Text = "0.00";
                tb_name.Text = stock.name;
                cbAddOverride.Checked = stock.rands_override_extra > 0;
                // Profit percent is everything above cost as a share of the full price. Example:
                // labour 10, brick 50, profit 20, commission 10, override 10 gives benchmark 40
                // over total 100, so 40%.
                benchMarkPrice = stock.extra_commission + stock.profit + stock.rands_override_extra;

                total = (stock.rands_labour + stock.rands_brick + stock.profit + stock.extra_commission + stock.rands_override_extra);
                if (total != 0)
                {
                    try
                    {
                        // A percent above the control's default maximum of 100 throws on
                        // assignment and is ignored.
                        double percent = (benchMarkPrice / total) * 100; nudProfitPercent.Value = (decimal)percent;
                    }
                    catch { }
                }
                else nudProfitPercent.Value = 0;
                try
                {
                    // Commission as a percent of the full price; with the example above 10/100*100
                    // = 10. A zero total throws DivideByZeroException, which shows 100.
                    decimal dd = (decimal)stock.extra_commission / (decimal)total * 100;
                    nudCom.Value = Math.Round(dd,3);
                }
                catch { nudCom.Value = (decimal)100; }


                if (stock.automatic == 1)
                {
                    cbAutoMatic.Checked = true;
                    tb_Rlabour.Text = "0";
                }

                cbCart.Checked = stock.is_cartage == 1;
                cbIsPetrol.Checked = (stock.petrol == 0 ? false : true);
                // Replaces whatever the rate selection or the automatic flag put in the labour box
                // with the stored rand amount.
                tb_Rlabour.Text = stock.rands_labour.ToString();
                cb_can_plcae_order.Checked = (stock.can_place_order == 1 ? true : false);
                cb_discontinued.Checked = (stock.discontinued == 1 ? true : false);
                cb_print_on_list.Checked = (stock.print_on_list == 1 ? true : false);
                cb_special.Checked = (stock.special == 1 ? true : false);
                cb_unavailable.Checked = (stock.unavailable == 1 ? true : false);

                // save sets cartage_stock for either cartage box, so the plain Cartage box is only
                // ticked when the record is cartage stock without the is_cartage flag that drives
                // cbCart.
                cbCartage.Checked = (stock.cartage_stock == 1 && stock.is_cartage == 0 ? true : false);
                cbSeal.Checked = stock.seal == 1;
                cbExtraOther.Checked = stock.change_name == 1;

                // A record whose whole price is profit with no commission is shown as 100% profit
                // and 0% commission.
                if (stock.profit == stock.price_at_0 && stock.extra_commission == 0 && stock.profit != 0)
                {
                    nudCom.Value = 0;
                    nudProfitPercent.Value = 100;
                }

                if (stock.profit == 0 && stock.rands_labour > 0 && stock.extra_commission == 0)
                    nudCom.Value = 0;

                if (stock.profit == 0)
                {
                    nudProfitPercent.Value = 0;
                }

                if (stock.extra_commission == 0)
                {
                    nudCom.Value = 0;
                }

                // DONT ALLOW PETROL TO ADD LABOUR N EXTRAS HERE.
                if (stock.petrol == 1)
                {
                    // For petrol save moves the whole merchant price into extra_commission and
                    // zeroes rands_brick, so the price box is refilled from commission.
                    tb_price.Text = stock.extra_commission.ToString();
                    nudCom.Value = 100;
                }

                if (stock.profit_only == 1)
                {
                    cbProfit.Checked = true;
                    nudProfitPercent.Value = 0;
                }

                cbRubble.Checked = stock.rubble == 1;
            }
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            save();
        }

        private void save()
        {
            // An empty string means every required field passed.
            string fields = checkFields();
            if (fields != "")
            {
                if (!autoBalance)
                    MessageBox.Show("Please enter the following data:\n" + fields);
                return;
            }

            if (stock == null)
            {
                stock = new Stock();
            }

            // Compares the raw text with "0", so "0.00" also counts as a value and triggers the
            // prompt.
            if ((cbCartage.Checked && tb_price.Text != "0") || (cbCartage.Checked && tb_Rlabour.Text != "0"))
            {
                if (MessageBox.Show("Cartage all values must be 0\nWould you like to set all values to 0 and save?",
                "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.Yes))
                {
                    tb_Rlabour.Text = "0";
                    tb_price.Text = "0";
                }
                else
                    return;
	        }

            // When the override box is ticked the petrol prompt is skipped and the entered labour
            // and commission are kept.
            if ((cbIsPetrol.Checked && tb_Rlabour.Text != "0") || (cbIsPetrol.Checked && nudCom.Value != 100))
            {
                if (!cbAddOverride.Checked)
                {
                    if (MessageBox.Show("Petrol is only for sales reps with no labour added\nWould you like to set labour to 0 comm to 100% and save?",
                        "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.Yes))
                    {
                        tb_Rlabour.Text = "0";
                        nudCom.Value = 100;
                    }
                    else return;
                }
	        }

            // Outside petrol, 100% commission with both price and labour set is rejected outright.
            if (!cbIsPetrol.Checked && nudCom.Value == 100 && tb_price.Text != "0" && tb_Rlabour.Text != "0")
            {
                MessageBox.Show("Please revise figures"); return;
            }

            stock.change_name = cbExtraOther.Checked ? 1 : 0;
            stock.seal = cbSeal.Checked ? 1 : 0;
            stock.is_cartage = cbCart.Checked ? 1 : 0;
            stock.colour = tb_colour.Text;
            stock.rands_brick = Convert.ToDouble(tb_price.Text);
            stock.can_place_order = cb_can_plcae_order.Checked ? 1 : 0;
            stock.comments = tb_comments.Text;
            stock.deleted = "no";
            stock.discontinued = cb_discontinued.Checked ? 1 : 0;
            ComboBoxItem labourItem = (ComboBoxItem)cb_labour_rate_type.SelectedItem;
            // Stores the position in the sorted combo, not an id; loadStock restores it by the
            // same index.
            stock.labour_rate_type = cb_labour_rate_type.SelectedIndex;
            stock.name = tb_name.Text;
            stock.print_on_list = cb_print_on_list.Checked ? 1 : 0;
            // Set before the pricing block, which reads stock.rands_labour to decide whether a
            // non-positive profit becomes 0.
            stock.rands_labour = Convert.ToDouble(tb_Rlabour.Text);
            stock.special = cb_special.Checked ? 1 : 0;
            stock.unavailable = cb_unavailable.Checked ? 1 : 0;
            // Stamp is kept only to the hour; minutes and seconds are dropped.
            stock.last_updated = DateTime.Now.ToString("yyyy-MM-dd HH");
            stock.petrol = cbIsPetrol.Checked ? 1 : 0;
            stock.rubble = cbRubble.Checked ? 1 : 0;  

            // If the box is ticked but no employee is selected, reading the id throws, is
            // swallowed, and allocated_to keeps its previous value.
            if (cbAllocatedTo.Checked)
            {
                try
                {
                    ComboBoxItem cBItem = (ComboBoxItem)cbAllocated.SelectedItem;
                    stock.allocated_to = cBItem.id;
                }
                catch
                { }
            }
            else
                stock.allocated_to = 0;

            double percent = (double)nudProfitPercent.Value;
            double comm = (double)nudCom.Value;
            // Cost before markup: labour plus the per stock or per m2 price from the text boxes.
            double merchantPrice = Convert.ToDouble(tb_Rlabour.Text) + Convert.ToDouble(tb_price.Text);

            double tempProfitPercent = percent;
            double tempPriceAt0 = 0;
            double tempProfit = 0;
            double tempCommission = 0;
            double tempOverride = 0;
            decimal priceAt0 = 0;

            // Petrol at 0% puts the whole merchant price into commission, with that cost as the
            // price.
            if (cbIsPetrol.Checked && tempProfitPercent == 0)
            {
                tempCommission = merchantPrice;
                tempPriceAt0 = Convert.ToDouble(merchantPrice);
            }
            else if (cbIsPetrol.Checked)
            {
                // Petrol with a percent keeps price equal to merchant cost; any change made by
                // returnPriceInRands goes into the override.
                priceAt0 = (decimal)merchantPrice / 100 * (decimal)100;
                priceAt0 = Convert.ToDecimal(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(priceAt0.ToString()));
                tempCommission = merchantPrice;
                tempOverride = (double)priceAt0 - merchantPrice;
                tempPriceAt0 = Convert.ToDouble(priceAt0);
            }
            else
            {
                // Grosses cost up so the markup is the given percent of the final price. Example:
                // cost 75 at 25% gives 75/(100-25)*100 = 100; at exactly 100% the cost itself is
                // used to avoid dividing by zero.
                priceAt0 = (100 - (decimal)tempProfitPercent) == 0 ? (decimal)merchantPrice : (decimal)merchantPrice / (100 - (decimal)tempProfitPercent) * 100;
                priceAt0 = Convert.ToDecimal(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(priceAt0.ToString()));

                    // Commission is a share of the full price: 100 at 5% gives 5.
                    decimal comission = (decimal)priceAt0 / 100 * (decimal)comm;
                    tempCommission = Convert.ToDouble(comission);

                    tempPriceAt0 = Convert.ToDouble(priceAt0);

                    // Profit gets the markup percent minus the commission percent: 25 - 5 = 20% of
                    // 100, so 20.
                    decimal percentNOW =  (decimal)percent - (decimal)comm;
                    decimal tempProf = priceAt0 / 100 * percentNOW;
                    tempProfit = Convert.ToDouble(tempProf);

                    if (stock.rands_labour > 0 && tempProfit <= 0)
                    {
                        tempProfit = 0; tempProf = 0;
                    }

                    // Override is what remains after commission, profit and cost: 100 - 5 - 20 -
                    // 75 = 0. Profit only takes the whole markup, and without the override box it
                    // is always 0.
                    decimal oneoverride = priceAt0 - comission - tempProf - (decimal)merchantPrice;

                    if (cbProfit.Checked) oneoverride = priceAt0 - (decimal)merchantPrice;
                    if (!cbAddOverride.Checked) oneoverride = 0;

                    tempOverride = Convert.ToDouble(oneoverride);

                    tempPriceAt0 = Convert.ToDouble(priceAt0);
            }

            if (tempProfit < 0) { tempProfit = 0; }

            // A zero-cost item at 100% is stored with price and profit of 1 instead of all zeros.
            if (tempPriceAt0 == 0 && percent == 100 && merchantPrice == 0) { tempPriceAt0 = 1; tempProfit = 1; }

            // Petrol with override: a negative override resets the price to merchant cost and
            // keeps the difference from the earlier price as override.
            if (tempOverride < 0 && cbIsPetrol.Checked && cbAddOverride.Checked)
            {
                priceAt0 = (decimal)merchantPrice / 100 * (decimal)100;
                tempOverride = Convert.ToDouble(priceAt0) - tempPriceAt0;
                tempPriceAt0 = Convert.ToDouble(priceAt0);
            }

            stock.price_at_0 = tempPriceAt0;
            stock.rands_override_extra = tempOverride;
            stock.extra_commission = tempCommission;
            stock.profit = tempProfit;

            // Profit-only items may not carry labour: any labour is taken off both price and cost,
            // and the rest of the cost becomes profit with no commission.
            if (cbProfit.Checked)
            {
                if (stock.rands_labour > 0)
                {
                    MessageBox.Show("There cannot be labour added to a profit only stock item\nSetting to R0");
                    tempPriceAt0 -= stock.rands_labour;
                    merchantPrice -= stock.rands_labour;
                    stock.rands_labour = 0; 
                    stock.price_at_0 = tempPriceAt0; 
                }
                stock.extra_commission = 0;
                stock.profit = merchantPrice;
                stock.profit_only = 1;
            }
            else
                stock.profit_only = 0;

            if (cbCartage.Checked || cbCart.Checked)
            {
                stock.cartage_stock = 1;
            }
            else
                stock.cartage_stock = 0;

            if (!cbAutoMatic.Checked)
                stock.automatic = 0;
            else
            {
                stock.automatic = 1;
            }

            // Cleared only after merchantPrice has used the entered price.
            if (cbIsPetrol.Checked){
                stock.rands_brick = 0;
            }

            ComboBoxItem supItem = (ComboBoxItem)cb_supplier.SelectedItem;
            stock.supplier = supItem.id;

            // The returned Stock, not the local one, carries the id that the code and the cache
            // update rely on.
            Stock savedStock = (Stock)RaldeVikCache.getCache().connect.save(stock);

            // Codes come from the saved id: id 42 becomes "EXT42", which needs a second save.
            if (savedStock.stock_code == "" || !savedStock.stock_code.StartsWith("EXT"))
            {
                savedStock.stock_code = "EXT" + savedStock.id.ToString();
                RaldeVikCache.getCache().connect.save(savedStock);
            }

            // Only records already in the cache are refreshed; the wrapper is removed and added
            // again under the same id with the saved record.
            StockWrapper sw = (StockWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Stock[savedStock.id];
            if (sw != null)
            {
                sw.stock = savedStock;
                RaldeVikCache.getCache().RaldeVikWrapper.Stock.Remove(sw.stock.id);
                RaldeVikCache.getCache().RaldeVikWrapper.Stock.Add(sw.stock.id,sw);
            }
            Close();

        }

        /// <summary>
        /// Builds one line per missing field; the two numeric errors are appended without a line
        /// break.
        /// </summary>
        private string checkFields()
        {
            string fields = "";
            if (cb_supplier.Text == "")
            {
                fields += "Supplier" + Environment.NewLine;
            }
            if (tb_price.Text == "")
            {
                fields += "Price" + Environment.NewLine;
            }
            else
            {
                bool res = RaldeVikCache.getCache().RaldeVikWrapper.isNumeric(tb_price.Text, NumberStyles.Integer);
                if (!res)
                {
                    fields += "Price: Needs to be a numeric value";
                }
            }

            if (tb_name.Text == "")
            {
                fields += "Name" + Environment.NewLine;
            }

            if (tb_colour.Text == "")
            {
                fields += "Colour" + Environment.NewLine;
            }

            if (tb_Rlabour.Text == "")
            {
                fields += "Labour: R (Must be 0 or higher)" + Environment.NewLine;
            }
            else
            {
                bool res = RaldeVikCache.getCache().RaldeVikWrapper.isNumeric(tb_Rlabour.Text, NumberStyles.Integer);
                if (!res)
                {
                    fields += "Labour: R: Needs to be a numeric value";
                }
            }

            return fields;
        }

        private void cb_labour_rate_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxItem cmi = (ComboBoxItem)cb_labour_rate_type.SelectedItem;
            if (cmi != null)
            {
                LabourRateWrapper lrw = (LabourRateWrapper)cmi.tag;
                // Fills the labour box with the selected rate's rate_res, formatted by
                // returnPriceInRands.
                tb_Rlabour.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(lrw.labourRate.rate_res.ToString());

            }
        }

        /// <summary>
        /// Selects all text on entry so typing replaces the value rather than adding to it.
        /// </summary>
        private void nudProfitPercent_Enter(object sender, EventArgs e) { nudProfitPercent.Select(0, nudProfitPercent.Text.Length); }

        private void nudCom_Enter(object sender, EventArgs e){nudCom.Select(0, nudCom.Text.Length);}
    }
}
