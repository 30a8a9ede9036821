/*
 * Collects the fields of a new stock item, checks them, saves the record through the cached
 * connection, then saves it again with a stock code made from the supplier's code and the id
 * returned by the first save. The supplier, labour rate and stock type lists are filled from the
 * shared cache when the form is built. Picking a labour rate fills the residential and commercial
 * labour rand boxes. The brick and wastage rand boxes are read-only and are filled when clicked,
 * so the brick box must be clicked before the wastage box. The special checkbox shows the panel of
 * special profit fields, which are checked and stored only while it is ticked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RaldeVik.Construction;
using RaldeVik.Cache;
using RaldeVik.Orders;


namespace RaldeVik.Construction
{
    public partial class NewStock : Form
    {

        /// <summary>
        /// Shared by the click handlers that work out the per-m2 brick price and the wastage
        /// amount.
        /// </summary>
        StockCalculations calculate = new StockCalculations();


        public NewStock()
        {
            InitializeComponent();

   
            // The items added here are later cast back to ComboBoxItem. Their id is stored on the
            // stock, and the labour rate item's tag is read as a LabourRateWrapper.
            cb_supplier_selected.Items.AddRange(RaldeVikCache.getCache().RaldeVikWrapper.getSuppliersCB());
            cb_labour_rate_type.Items.AddRange(RaldeVikCache.getCache().RaldeVikWrapper.getLabourRatesCB());
            cb_stock_type.Items.AddRange(RaldeVikCache.getCache().RaldeVikWrapper.getStockTypesCB());
            // Starts hidden. Its handler only clears cb_special, so it has no effect unless it is
            // made visible.
            cbBrickOnlySpecial.Visible = false;
        }

        private void btn_create_new_Click(object sender, EventArgs e)
        {
            // An empty string from checkFields means every check passed. Otherwise the listed
            // problems are shown and the form stays open with its values kept.
            string tryAgain = checkFields();
            if (tryAgain != "")
            {
                System.Windows.Forms.MessageBox.Show("Please enter the following data:\n" + tryAgain);           
               
            }
            else
            {
                RaldeVik.Qservice.Stock stock = new Qservice.Stock();
                stock.name = "";
                stock.is_cartage = 0;
                // This date uses a day-month-name format. The special dates and last_updated below
                // each use their own numeric formats.
                stock.date_changed = DateTime.Now.ToString("dd MMM yyyy");
                stock.brick_price_type = cb_brick_price_type.Text;
                stock.brick_type = cb_brick_type.Text;
                stock.bricks_in_pallet = Convert.ToDouble(tb_bricks_in_pallet.Text);
                stock.bricks_per_square_metre = Convert.ToDouble(tb_bricks_per_m2.Text);
                stock.can_place_order = (cb_can_plcae_order.Checked == true ? 1 : 0);

                stock.colour = tb_colour.Text;
                stock.comments = tb_comments.Text;
                stock.deleted = "no";

                stock.discontinued = (cb_discontinued.Checked == true ? 1 : 0);

                // checkFields guarantees a selection here and for the stock type. The supplier is
                // checked through its Text, which is empty only when nothing is selected because
                // the list is a DropDownList.
                ComboBoxItem cmbLabourRate = (ComboBoxItem)cb_labour_rate_type.SelectedItem;
                stock.labour_rate_type = cmbLabourRate.id;

                stock.price_per_1000_bricks = Convert.ToDouble(tb_bricks_per_1000_bricks.Text);
                stock.print_on_list = (cb_print_on_list.Checked == true ? 1 : 0);
                // These read-only boxes hold text written by returnPriceInRands in the click
                // handlers. That text must convert back to a number, or the conversion throws
                // here.
                stock.rands_brick = Convert.ToDouble(tb_Rbrick.Text);
                stock.rands_cartage = Convert.ToDouble(tb_Rcartage.Text);
                stock.rands_labour = Convert.ToDouble(tb_RlabourRes.Text);
                stock.rands_wastage_amount_in_rands = Convert.ToDouble(tb_Rwastage.Text);
                stock.size = tb_size.Text;
                stock.special = (cb_special.Checked == true ? 1 : 0);

                stock.special_expires = dtp_offer_expires.Value.ToString("yyyy-MM-dd HH:mm:ss");

                ComboBoxItem cmbStockType = (ComboBoxItem)cb_stock_type.SelectedItem;
                stock.stock_type = cmbStockType.id;

                ComboBoxItem cmbSupplier = (ComboBoxItem)cb_supplier_selected.SelectedItem;
                stock.supplier = cmbSupplier.id;

                stock.type = tb_type.Text;
                stock.unavailable = (cb_unavailable.Checked == true ? 1 : 0);
                stock.wastage = (int)nud_wastage.Value;
                stock.with_effect_from = dtp_offer_from.Value.ToString("yyyy-MM-dd HH:mm:ss");

                stock.last_updated = DateTime.Now.ToString("yyyy-MM-dd HH");

                stock.commercial_rands_labour = Convert.ToDouble(tb_RlabourCom.Text);
                stock.commercial_rands_cartage = Convert.ToDouble(tb_Ccartage.Text);

                // The four special values are set only for a special. For other stock they keep
                // whatever the Stock object holds by default.
                if (cb_special.Checked)
                {
                    stock.special_comm = Convert.ToDouble(tb_comm_0.Text);
                    stock.special_cons = Convert.ToDouble(tb_construction.Text);
                    stock.special_prof = Convert.ToDouble(tb_profit_res0.Text);
                    stock.special_over = Convert.ToDouble(tb_over_ride_0.Text);
                }

                // The first save returns a Stock carrying the id it was given. The code needs that
                // id before it can build the stock code.
                RaldeVik.Qservice.Stock returnStock = (RaldeVik.Qservice.Stock)RaldeVikCache.getCache().connect.save(stock);

                // The suppliers collection is indexed by the supplier id. For example, a supplier
                // code "AB" and a returned id 42 give the stock code "AB42". The record is then
                // sent again with the id and the code filled in.
                stock.stock_code = ((SupplierWrapper)RaldeVikCache.getCache().RaldeVikWrapper.suppliers[stock.supplier]).supplier.supplier_code + returnStock.id.ToString();
                stock.id = returnStock.id;
                RaldeVikCache.getCache().connect.save(stock);

                ConstructionPriceCalculator calc = new ConstructionPriceCalculator();
                System.Collections.ArrayList tempArrayList = calc.returnObjectsToGridForStock(stock);

                this.Close();

            }

            

         }

        /// <summary>
        /// The null check covers SelectedIndexChanged firing while no item is selected. Both rates
        /// go through returnPriceInRands so they appear in the same rand format that the later
        /// conversions read.
        /// </summary>
        private void cb_labour_rate_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxItem tmpCombo = (ComboBoxItem)cb_labour_rate_type.SelectedItem;
            if (tmpCombo != null)
            {
                LabourRateWrapper lw = (LabourRateWrapper)tmpCombo.tag;
                tb_RlabourRes.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(lw.labourRate.rate_res.ToString());
                tb_RlabourCom.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(lw.labourRate.rate_com.ToString());
           }
        }

        private void tb_Rbrick_MouseClick(object sender, MouseEventArgs e)
        {

            // These string tests must match the items added to cb_brick_price_type in the
            // designer. With "Per m2" the user types the brick price directly.
            if (cb_brick_price_type.Text == "Per m2")
            {
                tb_Rbrick.ReadOnly = false;
            }
            else if (cb_brick_price_type.Text == "Per 1000 bricks")
            {
                // In this mode the box stays read-only and is computed. The per-brick price comes
                // from the price per 1000 bricks and is multiplied by bricks per m2, giving rands
                // per m2.
                tb_Rbrick.ReadOnly = true;

                
                try
                {
                    double value = Convert.ToDouble(tb_bricks_per_1000_bricks.Text);
                    tb_Rbrick.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((calculate.getpricePerBrick(value) * Convert.ToDouble(tb_bricks_per_m2.Text)).ToString());
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show("Please make sure\nBricks per m2 & price per 1000 bricks\nhas a value");
                 }
           }
            else
            {
                // With no price type chosen, the box is left read-only and unchanged.
                System.Windows.Forms.MessageBox.Show("Please select a brick price type.");
                tb_Rbrick.ReadOnly = true;
            }

        }

        /// <summary>
        /// Wastage is worked out from the wastage percentage and the current brick rand value. The
        /// brick value must therefore be filled in first, by clicking or typing into tb_Rbrick.
        /// </summary>
        private void tb_Rwastage_MouseClick(object sender, MouseEventArgs e)
        {
            if (tb_Rbrick.Text.Length > 0)
            {
                try
                {
                    double value = Convert.ToDouble(tb_Rbrick.Text);
                    tb_Rwastage.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(calculate.GetWastageAmountRands((double)nud_wastage.Value, value).ToString());
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show("Brick R needs a numeric value");
                }
            }
            else System.Windows.Forms.MessageBox.Show("There is no brick value");
        }

        /// <summary>
        /// Builds one message listing every problem, rather than stopping at the first. The result
        /// is the empty string only when all the checks pass.
        /// </summary>
        private string checkFields()
        {

            string returnString = "";
            double parsedValue;

            if (cb_labour_rate_type.SelectedItem == null)
            {
                returnString = returnString + "Labour rate type" + System.Environment.NewLine;
            }
            if (cb_stock_type.SelectedItem == null)
            {
                returnString = returnString + "Stock type" + System.Environment.NewLine;
            }

            if (cb_supplier_selected.Text == "")
            {
                returnString = returnString + "Supplier" + System.Environment.NewLine;
            }
            if (tb_type.Text == "")
            {
                returnString = returnString + "Type" + System.Environment.NewLine;
            }
            if (tb_colour.Text == "")
            {
                returnString = returnString + "Colour" + System.Environment.NewLine;
            }
            if (tb_size.Text == "")
            {
                returnString = returnString + "Size" + System.Environment.NewLine;
            }
            if (tb_bricks_per_m2.Text == "")
            {
                returnString = returnString + "bricks per m2" + System.Environment.NewLine;
            }
            else
            {
                // Numeric checks on these boxes go through the wrapper's isNumeric with
                // NumberStyles.Integer. What counts as valid is decided there.
                bool isNumeric = RaldeVikCache.getCache().RaldeVikWrapper.isNumeric(tb_bricks_per_m2.Text, System.Globalization.NumberStyles.Integer);
                if (!isNumeric)
                {
                    returnString += "bricks per m2: Needs to be a numeric value";
                }
            }
            if (tb_bricks_per_1000_bricks.Text == "")
            {
                returnString = returnString + "Price per 1000 brics : R" + System.Environment.NewLine;
            }
            else
            {
                bool isNumeric = RaldeVikCache.getCache().RaldeVikWrapper.isNumeric(tb_bricks_per_1000_bricks.Text, System.Globalization.NumberStyles.Integer);
                if (!isNumeric)
                {
                    returnString += "Price per 1000 brics : R: Needs to be a numeric value";
                }
            }
            if (tb_bricks_in_pallet.Text == "")
            {
                returnString = returnString + "Bricks in pallet" + System.Environment.NewLine;
            }
            else
            {
                bool isNumeric = RaldeVikCache.getCache().RaldeVikWrapper.isNumeric(tb_bricks_in_pallet.Text, System.Globalization.NumberStyles.Integer);
                if (!isNumeric)
                {
                    returnString += "Bricks in pallet: Needs to be a numeric value";
                }
            }

            if (tb_RlabourRes.Text == "")
            {
                returnString = returnString + "Labour R" + System.Environment.NewLine;
            }
            else
            {
                bool isNumeric = RaldeVikCache.getCache().RaldeVikWrapper.isNumeric(tb_RlabourRes.Text, System.Globalization.NumberStyles.Integer);
                if (!isNumeric)
                {
                    returnString += "Labour R: Needs to be a numeric value";
                }
            }
            if (tb_Rbrick.Text == "")
            {
                returnString = returnString + "Brick R" + System.Environment.NewLine;
            }
            else
            {
                bool isNumeric = RaldeVikCache.getCache().RaldeVikWrapper.isNumeric(tb_Rbrick.Text, System.Globalization.NumberStyles.Integer);
                if (!isNumeric)
                {
                    returnString += "Brick R: Needs to be a numeric value";
                }
            }
            if (tb_Rwastage.Text == "")
            {
                returnString = returnString + "Wastage R" + System.Environment.NewLine;
            }
            else
            {
                bool isNumeric = RaldeVikCache.getCache().RaldeVikWrapper.isNumeric(tb_Rwastage.Text, System.Globalization.NumberStyles.Integer);
                if (!isNumeric)
                {
                    returnString += "Wastage R: Needs to be a numeric value";
                }
            }


            if (tb_Rcartage.Text == "")
            {
                returnString = returnString + "Cartage R" + System.Environment.NewLine;
            }
            else
            {
                bool isNumeric = RaldeVikCache.getCache().RaldeVikWrapper.isNumeric(tb_Rcartage.Text, System.Globalization.NumberStyles.Integer);
                if (!isNumeric)
                {
                    returnString += "Cartage R: Needs to be a numeric value";
                }

            }

            // The commercial fields have no separate empty check. double.TryParse fails on an
            // empty string, so this one message covers both cases.
            if (!double.TryParse(tb_RlabourCom.Text, out parsedValue))
            {
                returnString = returnString + "Commercial labour R: Needs to be a numeric value" + System.Environment.NewLine;
            }
            if (!double.TryParse(tb_Ccartage.Text, out parsedValue))
            {
                returnString = returnString + "Commercial cartage R: Needs to be a numeric value" + System.Environment.NewLine;
            }

            if (cb_special.Checked)
            {
                // The empty test comes first. The numeric test runs only when all four special
                // fields have text, so each special problem gives only one message.
                if (tb_comm_0.Text == "" || tb_construction.Text == "" || tb_profit_res0.Text == "" || tb_over_ride_0.Text == "")
                    returnString += "Specials need custom settings, all custome profits need to be filled in";
                else if (!double.TryParse(tb_comm_0.Text, out parsedValue) || !double.TryParse(tb_construction.Text, out parsedValue) || !double.TryParse(tb_profit_res0.Text, out parsedValue) || !double.TryParse(tb_over_ride_0.Text, out parsedValue))
                    returnString += "Special profits: Need to be numeric values";

            }
            


            return returnString;

        }

        /// <summary>
        /// Keeps the panel's visibility in step with the checkbox. The panel starts hidden in the
        /// designer and cb_special starts unchecked.
        /// </summary>
        private void cb_special_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_special.Checked)
                specialPanel.Visible = true;
            else
                specialPanel.Visible = false;
        }

        private void cbBrickOnlySpecial_CheckedChanged(object sender, EventArgs e)
        {
            // Clearing cb_special fires its handler, which hides specialPanel. Unchecking this box
            // does not tick cb_special again.
            if (cbBrickOnlySpecial.Checked) cb_special.Checked = false;

        }

        /// <summary>
        /// Works the same way as the wastage click above, but reads the special brick price in
        /// textBox2. It applies the same wastage percentage and writes the result to the read-only
        /// textBox1.
        /// </summary>
        private void textBox1_MouseClick(object sender, MouseEventArgs e)
        {
            if (textBox2.Text.Length > 0)
            {
                try
                {
                    double value = Convert.ToDouble(textBox2.Text);
                    textBox1.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(calculate.GetWastageAmountRands((double)nud_wastage.Value, value).ToString());
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show("Special Brick R needs a numeric value");
                }
            }
            else System.Windows.Forms.MessageBox.Show("There is no special brick value");


        }





    }
}
