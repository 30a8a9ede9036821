/*
 * Edits stock records in a two-tab control. The Paving tab loads one record into a form and shows
 * its residential and commercial price breakdowns in two grids. It checks the edits and writes
 * them back to the record. The Extra tab lists the extra suppliers' stock in a grid and hands
 * adding and editing to dialogs. Data flows from the shared cache's wrapper into the combo boxes,
 * from a chosen stock item into the stock field and the form through loadStock, and from the form
 * back into that same object before connect.save. The constructor decides grid columns and enabled
 * buttons once, from the current employee's permission flags, and StockCalculations derives the
 * brick and wastage rand amounts.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using RaldeVik.Cache;
using RaldeVik.Orders;
using RaldeVik.Qservice;
using System.Collections.Generic;
namespace RaldeVik.Construction
{
    /// <summary>
    /// Summary description for Construction.
    /// </summary>
    public class Construction : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox cb_view_discontinued;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripComboBox cb_stock;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripTextBox tb_last_updated;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton btn_new;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btn_save;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btn_delete;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox cb_supplier;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton btn_setup;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.Label label1;
        private SELTEZA.Grid.SELTEZAGrid grid_residential;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.Label label2;
        private SELTEZA.Grid.SELTEZAGrid grid_commerical;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.RichTextBox tb_comments;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tb_size;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tb_colour;
        private System.Windows.Forms.TextBox tb_type;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cb_supplier_selected;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox tb_Rcartage;
        private System.Windows.Forms.TextBox tb_Rwastage;
        private System.Windows.Forms.TextBox tb_Rbrick;
        private System.Windows.Forms.TextBox tb_Rlabour;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cb_brick_type;
        private System.Windows.Forms.ComboBox cb_labour_rate_type;
        private System.Windows.Forms.ComboBox cb_stock_type;
        private System.Windows.Forms.ComboBox cb_brick_price_type;
        private System.Windows.Forms.NumericUpDown nud_wastage;
        private System.Windows.Forms.TextBox tb_bricks_in_pallet;
        private System.Windows.Forms.TextBox tb_bricks_per_1000_bricks;
        private System.Windows.Forms.TextBox tb_bricks_per_m2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.DateTimePicker dtp_offer_from;
        private System.Windows.Forms.CheckBox cb_discontinued;
        private System.Windows.Forms.CheckBox cb_can_plcae_order;
        private System.Windows.Forms.CheckBox cb_print_on_list;
        private System.Windows.Forms.CheckBox cb_unavailable;
        private System.Windows.Forms.CheckBox cb_special;
        private System.Windows.Forms.DateTimePicker dtp_offer_expires;
        private System.Windows.Forms.Label label21;
		private System.Windows.Forms.ToolStripButton btn_view_all_stock;
		/// <summary>
		/// The Paving tab's current record. cb_stock_SelectedIndexChanged and
		/// setStockFromViewAllSelected set it, and loadStock reads it. btn_save_Click_1 writes the
		/// form back into this same object before saving it, and refuses to run while it is still
		/// null.
		/// </summary>
		private Qservice.Stock stock = null;
		private Label lbl_productName;
		private Label lbl_suppliercode;
		private Label label22;
		private TextBox tb_RlabourCom;
        private Panel panel2;
        private Label label23;
        private TextBox tb_Ccartage;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private SplitContainer splitContainer5;
        private SplitContainer splitContainer6;
        private CheckBox checkBox1;
        private ToolStrip toolStrip3;
        private ToolStripLabel toolStripLabel6;
        private ToolStripTextBox tb_extra_lastUpdated;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripButton btn_extra_new;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripButton btn_extra_edit;
        private ToolStripSeparator toolStripSeparator12;
		private ToolStripButton btn_extra_delete;
		private ToolStripDropDownButton toolStripDropDownButton2;
        private ToolStrip toolStrip4;
        private ToolStripLabel toolStripLabel5;
        private ToolStripComboBox cb_extra_supplier;
		private ToolStripSeparator toolStripSeparator8;
		private SplitContainer splitContainer7;
		private CheckBox cbExtDiscontinued;
		private CheckBox cbExtcanPlaceOrder;
		private CheckBox cbExtPrintOnList;
		private CheckBox cbExtUnavailable;
		private CheckBox cbExtSpecial;
		private SELTEZA.Grid.SELTEZAGrid grid_extra_stock;
		private ToolStripMenuItem printPriceListToolStripMenuItem;
		private ToolStripButton toolStripButton1;
        private ToolStripButton tsbBallanceAllStock;
        private Panel specialPanel;
        private Label label29;
        private TextBox tb_profit_res0;
        private Label label36;
        private Label label28;
        private Label label26;
        private TextBox tb_construction;
        private Label label27;
        private Label label25;
        private TextBox tb_comm_0;
        private TextBox tb_over_ride_0;
        private Label label24;
        private Label label30;
        private Label label31;
        private Panel panel5;
        private Label label32;
        private Label label33;
        private Label label34;
        private TextBox textBox1;
        private TextBox textBox2;
        private CheckBox cbBrickOnlySpecial;
        private TextBox textBox3;
        private Label label35;
            
		/// <summary>
		/// Holds designer-created components; Dispose releases them only when this is non-null.
		/// </summary>
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Supplies getpricePerBrick and GetWastageAmountRands. These are used wherever Brick R and
        /// Wastage R are derived: on save, in the click-to-recalculate text boxes and in
        /// balanceAllStock.
        /// </summary>
        StockCalculations calculate = new StockCalculations();
        /// <summary>
        /// Builds the price rows for both Paving grids. returnObjectsToGridForStock returns a list
        /// whose item 0 is the commercial rows and item 1 the residential rows. Each row is a
        /// string array that the grid column delegates read by index.
        /// </summary>
        ConstructionPriceCalculator priceCalc = new ConstructionPriceCalculator();

        private ToolStripButton toolStripButton2;

        public Construction()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Everything below needs a loaded wrapper and a signed-in employee. When either is
            // missing the layout is still built, but the combo boxes stay empty and the grids get
            // no columns. Permission flags are read here only, so the columns reflect the
            // permissions held at construction time.
            if (RaldeVikCache.getCache().RaldeVikWrapper != null && RaldeVikCache.getCache().employee != null)
            {
                // refresh fills the supplier, labour rate and stock type lists before the grids or
                // any selection handler read them.
                refresh();

				grid_residential.seltezaRowHeight = 9;
                grid_commerical.seltezaRowHeight = 9;
				grid_extra_stock.seltezaRowHeight = 9;

				initialiseCommercialGrid();
                initialiseResedentialGrid();
				initialiseExtraStockGrid();
				// Users without stock rights lose every control that picks a supplier or stock
				// item, creates, saves, deletes or rebalances stock. This includes the Extra tab's
				// supplier list, so neither tab can be filled with records by them.
				if (RaldeVikCache.getCache().employee.can_work_with_stock == 0)
				{
					cb_extra_supplier.Enabled = false;
					cb_supplier.Enabled = false;
					cb_supplier.Enabled = false;
					cb_stock.Enabled = false;
					btn_delete.Enabled = false;
					btn_new.Enabled = false;
					btn_save.Enabled = false;
					btn_view_all_stock.Enabled = false;

					btn_extra_delete.Enabled = false;
					btn_extra_edit.Enabled = false;
					btn_extra_new.Enabled = false;
                    tsbBallanceAllStock.Enabled = false;
				}

				// Setup access is gated on its own flag, separate from stock rights.
				if (RaldeVikCache.getCache().employee.can_use_setup == 0)
				{
					btn_setup.Enabled = false;
				}
				
            }
            
        }

        private void btn_setup_Click(object sender, System.EventArgs e)
        {
            // The dialog is modal, so refresh runs only after it closes and refills the lists from
            // the wrapper.
            Setup setup = new Setup();
            setup.ShowDialog();
            refresh();
        }

        public void refresh()
        {
            // Each list is cleared before AddRange so repeated calls don't stack duplicates.
            // cb_stock is not filled here; cb_supplier_SelectedIndexChanged fills it per supplier.
            // cb_supplier and cb_supplier_selected both come from getSuppliersCB. The first
            // chooses which stock is listed; the second holds the record's own supplier, which
            // save writes back.
            cb_supplier.Items.Clear();
            cb_supplier.Items.AddRange(RaldeVikCache.getCache().RaldeVikWrapper.getSuppliersCB());
			cb_extra_supplier.Items.Clear();
			cb_extra_supplier.Items.AddRange(RaldeVikCache.getCache().RaldeVikWrapper.getExtraSuppliersCB());
            cb_supplier_selected.Items.Clear();
            cb_supplier_selected.Items.AddRange(RaldeVikCache.getCache().RaldeVikWrapper.getSuppliersCB());
            cb_labour_rate_type.Items.Clear();
            cb_labour_rate_type.Items.AddRange(RaldeVikCache.getCache().RaldeVikWrapper.getLabourRatesCB());
            cb_stock_type.Items.Clear();
            cb_stock_type.Items.AddRange(RaldeVikCache.getCache().RaldeVikWrapper.getStockTypesCB());
        }

        private void btn_new_Click(object sender, System.EventArgs e)
        {
            // The wrapper's cached data is reloaded after the modal dialog closes, but no combo
            // box is refilled. cb_stock keeps its old items until a supplier is selected again and
            // cb_supplier_SelectedIndexChanged rereads getStockCB.
            NewStock new_product = new NewStock();
            new_product.ShowDialog();
            RaldeVikCache.getCache().RaldeVikWrapper.refresh();   
        }

        private void cb_supplier_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            //Selects stock 
            ComboBoxItem supplier_item = (ComboBoxItem)cb_supplier.SelectedItem;
            // The stock list is cleared first, so a null supplier selection leaves it empty
            // instead of showing another supplier's items.
            cb_stock.Items.Clear();
            if (supplier_item != null)
            {
                cb_stock.Items.AddRange(RaldeVikCache.getCache().RaldeVikWrapper.getStockCB(supplier_item.id));
            }
        }

        #region AdjustDropDown
        //Dynamically gets size for combo box of cb_stock
        //Must be added to combobox wich needs dynamic resizing:
        // Ex: cb_stock.DropDown += new System.EventHandler(AdjustWidthComboBox_DropDown);
        private void AdjustWidthComboBox_DropDown(object sender, System.EventArgs e)
        {
            // Only ever widens. Width starts at the current DropDownWidth and grows to the widest
            // measured item text. When there are more items than MaxDropDownItems, the vertical
            // scroll bar width is added. For example, a width of 121 with ten items, eight
            // visible, a 180-pixel widest text and a 17-pixel scroll bar gives 197. Every item
            // must be a ComboBoxItem, or the cast in the loop throws.
            ToolStripComboBox combo = (ToolStripComboBox)sender;
            int width = combo.DropDownWidth;
            Graphics g = combo.ComboBox.CreateGraphics();
            Font font = combo.Font;
            int vertScrollBarWidth =
                (combo.Items.Count > combo.MaxDropDownItems)
                ? System.Windows.Forms.SystemInformation.VerticalScrollBarWidth : 0;

            int newWidth;
            foreach (ComboBoxItem s in ((ToolStripComboBox)sender).Items)
            {
                newWidth = (int)g.MeasureString(s.text, font).Width
                    + vertScrollBarWidth;
                if (width < newWidth)
                {
                    width = newWidth;
                }
            }
            combo.DropDownWidth = width;
        }
        #endregion AdjustDropDown

        private void cb_stock_SelectedIndexChanged(object sender, System.EventArgs e)
        {
			ComboBoxItem stock_item = (ComboBoxItem)cb_stock.SelectedItem;
            if (stock_item != null)
            {
                // Each cb_stock item carries its StockWrapper in tag. The Stock it wraps becomes
                // the edited record itself, with no copy made here, so later saves write into that
                // object.
                StockWrapper stockWrap = (StockWrapper)stock_item.tag;
                stock = stockWrap.stock;

				
                // last_updated is stored as a string, and returnDateStringLastUpdated turns it
                // into the toolbar text.
                tb_last_updated.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnDateStringLastUpdated(stockWrap.stock.last_updated);
                loadStock();

            }
        }

        /// <summary>
        /// Fills every Paving field from the stock field, then rebuilds both price grids. stock
        /// must be non-null. Its supplier, stock_type and labour_rate_type ids must be present in
        /// the wrapper's lookups, because each lookup result is cast and dereferenced with no
        /// check.
        /// </summary>
        private void loadStock()
        {
			textBox3.Text = stock.date_changed;
            // The brick-special boxes are blanked first because they are refilled only for
            // specials, so a plain record doesn't show the previous record's values.
            textBox1.Text = "";
            textBox2.Text = "";
			lbl_suppliercode.Text = "Code: " + stock.stock_code;
			// Assigning Text on a drop-down list selects the item whose display text matches.
			// btn_save_Click_1 later reads that SelectedItem to write the supplier id back.
			cb_supplier_selected.Text = ((SupplierWrapper)RaldeVikCache.getCache().RaldeVikWrapper.suppliers[stock.supplier]).supplier.supplier_name;
            tb_bricks_in_pallet.Text = stock.bricks_in_pallet.ToString();
            tb_bricks_per_1000_bricks.Text = stock.price_per_1000_bricks.ToString();
            tb_bricks_per_m2.Text = stock.bricks_per_square_metre.ToString();
            tb_type.Text = stock.type.ToString();
            tb_colour.Text = stock.colour;
            tb_size.Text = stock.size.ToString();
            tb_comments.Text = stock.comments;
            // The designer sets no limits on nud_wastage, so it keeps the default range of 0 to
            // 100. A stored wastage outside that range makes this assignment throw
            // ArgumentOutOfRangeException.
            nud_wastage.Value = (decimal)stock.wastage;
            cb_brick_price_type.Text = stock.brick_price_type;
            cb_brick_type.Text = stock.brick_type;
			cb_stock_type.Text = ((StockTypeWrapper)RaldeVikCache.getCache().RaldeVikWrapper.StockTypes[stock.stock_type]).stockType.name;
            // This assignment selects the matching labour rate item and so raises
            // cb_labour_rate_type_SelectedIndexChanged. That handler is the only loading step that
            // fills Labour R and ComLabour R, and it takes them from the current labour rate
            // rather than from the record's stored labour amounts.
            cb_labour_rate_type.Text = ((LabourRateWrapper)RaldeVikCache.getCache().RaldeVikWrapper.labourRates[stock.labour_rate_type]).labourRate.name;
            double pricePerbrick = System.Convert.ToDouble(tb_bricks_per_1000_bricks.Text);
            tb_Rbrick.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(stock.rands_brick.ToString());
            double brickAmo = System.Convert.ToDouble(tb_Rbrick.Text);
            tb_Rwastage.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(stock.rands_wastage_amount_in_rands.ToString());

            tb_Rcartage.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(stock.rands_cartage.ToString());
			//Ccartage
			tb_Ccartage.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(stock.commercial_rands_cartage.ToString());
            // Setting cb_special raises cb_special_CheckedChanged, which for setup users shows the
            // special panel and clears cbBrickOnlySpecial. cbBrickOnlySpecial is assigned
            // afterwards, and its own handler clears cb_special when checked. So a record with
            // both flags at 1 ends up showing only the brick-only special.
            cb_special.Checked = stock.special == 1 ? true : false;
            cb_unavailable.Checked = stock.unavailable == 1 ? true : false;
            cb_print_on_list.Checked = stock.print_on_list == 1 ? true : false;
            cb_can_plcae_order.Checked = stock.can_place_order == 1 ? true : false;
            cb_discontinued.Checked = stock.discontinued == 1 ? true : false;
            cb_special.Checked = stock.special == 1 ? true : false;
            cbBrickOnlySpecial.Checked = stock.brick_only_special == 1 ? true : false;
            // This branch tests the record's flag, not the check box. The four special profit
            // boxes are filled only for specials and the panel is hidden otherwise; showing the
            // panel is left to cb_special_CheckedChanged.
            if (stock.special == 1)
            {
                tb_comm_0.Text = stock.special_comm.ToString();
                tb_construction.Text = stock.special_cons.ToString();
                tb_profit_res0.Text = stock.special_prof.ToString();
                tb_over_ride_0.Text = stock.special_over.ToString();
            }
            else
                specialPanel.Visible = false;
            // Offer dates and brick-special prices load for either kind of special.
            // with_effect_from and special_expires must be strings Convert.ToDateTime can parse in
            // the current culture, or loading stops with a FormatException. For plain records the
            // pickers keep whatever they showed before.
            if (cbBrickOnlySpecial.Checked || cb_special.Checked)
            {
                textBox2.Text = stock.brick_special_price.ToString();
                textBox1.Text = stock.brick_special_wastage.ToString();                
                dtp_offer_from.Value = Convert.ToDateTime(stock.with_effect_from);
                dtp_offer_expires.Value = Convert.ToDateTime(stock.special_expires);

            }
            
           // The calculator's two lists come in fixed order, commercial first and residential
           // second. Swapping them here would put each row set under the other grid's columns. The
           // empty lists created just before are replaced at once.
           ArrayList returnlist = priceCalc.returnObjectsToGridForStock(stock);
           ArrayList commercial = new ArrayList();
           ArrayList residential = new ArrayList();

           commercial = (ArrayList)returnlist[0];
           residential = (ArrayList)returnlist[1];
           grid_residential.setObjects(residential);
           grid_commerical.setObjects(commercial);
            
        }

        /// <summary>
        /// Collects one message per missing or non-numeric field into a single string; an empty
        /// result means the form may be saved. The checks run in a fixed order and never stop
        /// early, so every problem is reported at once.
        /// </summary>
        private string checkFields()
        {
            string value = "";
            double parsedValue;
            if (cb_special.Checked)
            {
                // For specials, all four profit boxes must hold text. Because of the else-if, a
                // blank box reports only the missing-data message, and the numeric test runs only
                // once all four are filled. double.TryParse follows the current culture's decimal
                // separator.
                if (tb_comm_0.Text == "" || tb_construction.Text == "" || tb_profit_res0.Text == ""
                             || tb_over_ride_0.Text == "")
                    value += "Specials need custom settings, all custome profits need to be filled in"; 
                else if (!double.TryParse(tb_comm_0.Text, out parsedValue) || !double.TryParse(tb_construction.Text, out parsedValue) || !double.TryParse(tb_profit_res0.Text, out parsedValue) || !double.TryParse(tb_over_ride_0.Text, out parsedValue))
                    value += "Special profits: Need to be numeric values";
            }
                            
            if (cb_supplier_selected.Text == "")
            {
                value += "Supplier" + System.Environment.NewLine;
            }
            if(tb_type.Text == "")
            {
                value += "Type" + System.Environment.NewLine;
            }
            if(tb_colour.Text == "")
            {
                value += "Colour" + System.Environment.NewLine; 
            }
            if(tb_size.Text == "")
            {
                value += "Size" + System.Environment.NewLine; 
            }
            // Only brick-only specials require the two brick-special boxes. Save converts them
            // only in that case too, so a full special may leave them blank.
            if (cbBrickOnlySpecial.Checked)
            {
                if (textBox2.Text == "" || textBox1.Text == "")
                    value += "Brick special needs prices" + System.Environment.NewLine;
            }
            if (tb_bricks_per_m2.Text == "")
            {
                value += "bricks per m2" + System.Environment.NewLine;
            }
            else
            {
                // Numeric fields go through the wrapper's isNumeric with NumberStyles.Integer.
                // This runs only after the empty-text test, so each field yields at most one
                // message from the pair.
                bool isnumeric_1 = RaldeVikCache.getCache().RaldeVikWrapper.isNumeric
                    (tb_bricks_per_m2.Text, System.Globalization.NumberStyles.Integer);
                if (isnumeric_1 == false)
                {
                    value += "bricks per m2: Needs to be a numeric value";
                }
            }
            if (tb_bricks_per_1000_bricks.Text == "")
            {
                value += "Price per 1000 brics : R" + System.Environment.NewLine;
            }
            else
            {
                bool isnumeric_1 = RaldeVikCache.getCache().RaldeVikWrapper.isNumeric(tb_bricks_per_1000_bricks.Text, 
                    System.Globalization.NumberStyles.Integer);
                if (isnumeric_1 == false)
                {
                    value += "Price per 1000 brics : R: Needs to be a numeric value";
                }
            }
            if (tb_bricks_in_pallet.Text == "")
            {
                value += "Bricks in pallet" + System.Environment.NewLine;
            }
            else
            {
                bool isnumeric_1 = RaldeVikCache.getCache().RaldeVikWrapper.isNumeric(tb_bricks_in_pallet.Text, 
                    System.Globalization.NumberStyles.Integer);
                if (isnumeric_1 == false)
                {
                    value += "Bricks in pallet: Needs to be a numeric value";
                }
            }
            if (tb_Rlabour.Text == "")
            {
                value += "Labour R" + System.Environment.NewLine;
            }
            else
            {
                bool isnumeric_1 = RaldeVikCache.getCache().RaldeVikWrapper.isNumeric(tb_Rlabour.Text, System.Globalization.NumberStyles.Integer);
                if (isnumeric_1 == false)
                {
                    value += "Labour R: Needs to be a numeric value";
                }
            }
            // ComLabour R is tested twice: here with isNumeric and again below with
            // double.TryParse. An empty box therefore adds both a "Labour R" line and a
            // "Commercial labour R" line.
            if (tb_RlabourCom.Text == "")
            {
                value += "Labour R" + System.Environment.NewLine;
            }
            else
            {
                bool isnumeric_1 = RaldeVikCache.getCache().RaldeVikWrapper.isNumeric(tb_RlabourCom.Text, System.Globalization.NumberStyles.Integer);
                if (isnumeric_1 == false)
                {
                    value += "ComLabour R: Needs to be a numeric value";
                }
            }
            if (tb_Rbrick.Text == "")
            {
                value += "Brick R" + System.Environment.NewLine;
            }
            else
            {
                bool isnumeric_1 = RaldeVikCache.getCache().RaldeVikWrapper.isNumeric(tb_Rbrick.Text, System.Globalization.NumberStyles.Integer);
                if (isnumeric_1 == false)
                {
                    value += "Brick R: Needs to be a numeric value";
                }
            }
            if (tb_Rwastage.Text == "")
            {
                value += "Wastage R" + System.Environment.NewLine;
            }
            else
            {
                bool isnumeric_1 = RaldeVikCache.getCache().RaldeVikWrapper.isNumeric(tb_Rwastage.Text, System.Globalization.NumberStyles.Integer);
                if (isnumeric_1 == false)
                {
                    value += "Wastage R: Needs to be a numeric value";
                }
            }
            if (tb_Rcartage.Text == "")
            {
                value += "Cartage R" + System.Environment.NewLine;
            }
            else
            {
                bool isnumeric_1 = RaldeVikCache.getCache().RaldeVikWrapper.isNumeric(tb_Rcartage.Text, System.Globalization.NumberStyles.Integer);
                if (isnumeric_1 == false)
                {
                    value += "Cartage R: Needs to be a numeric value";
                }
            }
            // Commercial cartage has no separate empty test. TryParse fails on empty text, so a
            // blank box is reported through this numeric message.
            if (!double.TryParse(tb_RlabourCom.Text, out parsedValue))
            {
                value += "Commercial labour R: Needs to be a numeric value" + System.Environment.NewLine;
            }
            if (!double.TryParse(tb_Ccartage.Text, out parsedValue))
            {
                value += "Commercial cartage R: Needs to be a numeric value" + System.Environment.NewLine;
            }
            return value;
        }

        /// <summary>
        /// Requires a selected record and validates it with checkFields. It then copies the special
        /// settings and recomputes the brick and wastage amounts unless pricing is per m2. Finally
        /// it copies every field into stock, saves through the cache connection and reloads the
        /// form from the saved object.
        /// </summary>
        private void btn_save_Click_1(object sender, System.EventArgs e)
        {
            if (stock == null)
            {
                MessageBox.Show("Please select a stock item");
                return;
            }
            string emptyFields = checkFields();
            if (emptyFields != "")
            {
                MessageBox.Show("Please enter the following data:\n" + emptyFields);
            }
            else
            {

                if (cb_special.Checked)
                {
                    
                    stock.special_comm = System.Convert.ToDouble(tb_comm_0.Text);
                    stock.special_cons = System.Convert.ToDouble(tb_construction.Text);
                    stock.special_prof = System.Convert.ToDouble(tb_profit_res0.Text);
                    stock.special_over = System.Convert.ToDouble(tb_over_ride_0.Text);


                }
                if (cbBrickOnlySpecial.Checked)
                {
                    stock.brick_special_price = System.Convert.ToDouble(textBox2.Text);
                    stock.brick_special_wastage = System.Convert.ToDouble(textBox1.Text);
                }
                // Any price type other than exactly "Per m2" recomputes Brick R as the per-brick
                // price from getpricePerBrick times bricks per m2. Wastage R is then derived from
                // the wastage percent and that Brick R. For example, a per-brick price of 2.10
                // with 50 bricks per m2 gives a Brick R of 105. A conversion failure here only
                // shows a message, and the save carries on.
                if (cb_brick_price_type.Text != "Per m2")
                {
                    //Bricks
                    try
                    {
                        double pricePerbrick = System.Convert.ToDouble(tb_bricks_per_1000_bricks.Text);

                        tb_Rbrick.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(( calculate.getpricePerBrick(pricePerbrick) * System.Convert.ToDouble(tb_bricks_per_m2.Text)).ToString());
                        try
                        {
                            double brickAmo = System.Convert.ToDouble(tb_Rbrick.Text);
                            tb_Rwastage.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(calculate.GetWastageAmountRands((double)nud_wastage.Value, brickAmo).ToString());
                        }
                        catch
                        {
                            MessageBox.Show("Brick R needs a numeric value");
                        }
                    }
                    catch
                    {
                        MessageBox.Show("Please make sure\nBricks per m2 & price per 1000 bricks\nhas a value");
                    }
                }
                // From here every form value is written into the Stock object held in the stock
                // field. If a Convert call throws partway through, the object is left partly
                // updated in memory and nothing is saved.
                stock.brick_only_special = cbBrickOnlySpecial.Checked ? 1:0;
                stock.brick_price_type = cb_brick_price_type.Text;
                stock.brick_type = cb_brick_type.Text;
                stock.bricks_in_pallet = System.Convert.ToDouble(tb_bricks_in_pallet.Text);
                stock.bricks_per_square_metre = System.Convert.ToDouble(tb_bricks_per_m2.Text);
                stock.can_place_order = cb_can_plcae_order.Checked ? 1:0;
                stock.colour = tb_colour.Text;
                stock.comments = tb_comments.Text;
                stock.deleted = "no";
                stock.discontinued = cb_discontinued.Checked ? 1:0;
                // cb_labour_rate_type, cb_stock_type and cb_supplier_selected must each have an
                // item selected. checkFields only tests the supplier box's text, and a null
                // SelectedItem makes the id read throw.
                ComboBoxItem labourRate = (ComboBoxItem)cb_labour_rate_type.SelectedItem;
                stock.labour_rate_type = labourRate.id;
                stock.price_per_1000_bricks = System.Convert.ToDouble(tb_bricks_per_1000_bricks.Text);
                stock.print_on_list = cb_print_on_list.Checked ? 1:0;
                // tb_Rbrick and tb_Rwastage are read after the recomputation above, so the
                // recomputed text is what gets stored. With per m2 pricing, Brick R is the value
                // the user typed.
                stock.rands_brick = System.Convert.ToDouble(tb_Rbrick.Text);
                stock.rands_cartage = System.Convert.ToDouble(tb_Rcartage.Text);
                stock.rands_labour = System.Convert.ToDouble(tb_Rlabour.Text);
                stock.commercial_rands_labour = System.Convert.ToDouble(tb_RlabourCom.Text);
                stock.rands_wastage_amount_in_rands = System.Convert.ToDouble(tb_Rwastage.Text);
                stock.size = tb_size.Text;
                stock.special = cb_special.Checked ? 1:0;
                // Offer dates are stored to the second as yyyy-MM-dd HH:mm:ss, which loadStock
                // parses back with Convert.ToDateTime. They are written even for non-specials.
                // last_updated keeps only the hour. date_changed uses day, abbreviated month name
                // and year, and its month text follows the current culture.
                stock.special_expires = dtp_offer_expires.Value.ToString("yyyy-MM-dd HH:mm:ss");
                ComboBoxItem stockType = (ComboBoxItem)cb_stock_type.SelectedItem;
                stock.stock_type = stockType.id;
                ComboBoxItem supplier = (ComboBoxItem)cb_supplier_selected.SelectedItem;
                stock.supplier = supplier.id;
                stock.type = tb_type.Text;
                stock.unavailable = cb_unavailable.Checked ? 1:0;
                stock.wastage = (int)nud_wastage.Value;
                stock.with_effect_from = dtp_offer_from.Value.ToString("yyyy-MM-dd HH:mm:ss");
                stock.last_updated = DateTime.Now.ToString("yyyy-MM-dd HH");
				stock.commercial_rands_cartage = System.Convert.ToDouble(tb_Ccartage.Text);
				stock.date_changed = DateTime.Now.ToString("dd MMM yyyy");
				
				// The code is rebuilt on every save as the supplier's code followed by the record
				// id. A supplier code of AB and an id of 42 give AB42, and changing the supplier
				// changes the code.
				stock.stock_code = ((SupplierWrapper)RaldeVikCache.getCache().RaldeVikWrapper.suppliers[stock.supplier]).supplier.supplier_code + stock.id.ToString();
				
				// The loadStock call after saving redisplays the record, reselecting its combo
				// items and recomputing both grids from the values just stored.
				RaldeVikCache.getCache().connect.save(stock);
                MessageBox.Show("Saved");
                loadStock();
            }
        }

        private void cb_labour_rate_type_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Labour R and ComLabour R are read-only and filled only here, from the selected
            // rate's residential and commercial figures. Save reads them back into rands_labour
            // and commercial_rands_labour, so saved labour follows the chosen rate.
            ComboBoxItem labourRate_item = (ComboBoxItem)cb_labour_rate_type.SelectedItem;
            if (labourRate_item != null)
            {
                LabourRateWrapper lr = (LabourRateWrapper)labourRate_item.tag;
                tb_Rlabour.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(lr.labourRate.rate_res.ToString());
                tb_RlabourCom.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(lr.labourRate.rate_com.ToString());
            }
        }

        private void initialiseResedentialGrid()
        {
            // Each row is a string array from returnObjectsToGridForStock, read by fixed index: 0
            // discount, 1 selling price, 2 labour, 3 brick, 4 wastage, 5 cartage, 6 funds, 7
            // construction, 8 commission, 9 override, 10 profit, 11 profit percent. Hidden columns
            // skip their index without shifting the others, so the indexes follow the calculator's
            // layout, not the column order.
            grid_residential.initialize("ResidentialStock");
            SELTEZA.Grid.SELTEZAColumnStyle col = null;

            col = grid_residential.addColumn("Discount %", 60);
            col.fixedWidth = true;
            // Every row sorts under the same empty key, so this column imposes no order.
            col.DelegateToSortingString = delegate(SELTEZA.Grid.ObjectWrapper wrap)
            {
                return "";
            };
            col.DelegateToDisplayString = delegate(SELTEZA.Grid.ObjectWrapper wrap)
            {
                String display="";
                String[] val = (String[])wrap.getObject();
                // A null row object shows as blank in every column instead of throwing.
                if(val != null)
                {
                  display = val[0];
                }
                return display;
            };
            col = grid_residential.addColumn("Selling Price R", 60);
            col.fixedWidth = true;
            col.DelegateToDisplayString = delegate(SELTEZA.Grid.ObjectWrapper wrap)
            {
                String display = "";
                String[] val = (String[])wrap.getObject();
                if(val != null)
                {
                    display = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(val[1]);
                }
                return display;
            };
            // The labour, funds, commission and override columns need setup rights, and the profit
            // columns need can_view_profit.
            if (RaldeVikCache.getCache().employee.can_use_setup == 1)
            {
                col = grid_residential.addColumn("Labour R", 60);
                col.fixedWidth = true;
                col.DelegateToDisplayString = delegate(SELTEZA.Grid.ObjectWrapper wrap)
                {
                    String display = "";
                    String[] val = (String[])wrap.getObject();
                    if (val != null)
                    {
                        display = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(val[2]);
                    }
                    return display;
                };
            }
            col = grid_residential.addColumn("Brick R", 60);
            col.fixedWidth = true;
            col.DelegateToDisplayString = delegate(SELTEZA.Grid.ObjectWrapper wrap)
            {
                String display = "";
                String[] val = (String[])wrap.getObject();
                if(val != null)
                {
                    display = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(val[3]);
                }
                return display;
            };
            col = grid_residential.addColumn("Wastage R", 60);
            col.fixedWidth = true;
            col.DelegateToDisplayString = delegate(SELTEZA.Grid.ObjectWrapper wrap)
            {
                String display = "";
                String[] val = (String[])wrap.getObject();
                if(val != null)
                {
                    display = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(val[4]);
                }
                return display;
            };
            col = grid_residential.addColumn("Cartage R", 60);
            col.fixedWidth = true;
            col.DelegateToDisplayString = delegate(SELTEZA.Grid.ObjectWrapper wrap)
            {
                String display = "";
                String[] val = (String[])wrap.getObject();
                if(val != null)
                {
                    display = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(val[5]);
                }
                return display;
            };
            if (RaldeVikCache.getCache().employee.can_use_setup == 1)
            {
                col = grid_residential.addColumn("Funds R", 60);
                col.fixedWidth = true;
                col.DelegateToDisplayString = delegate(SELTEZA.Grid.ObjectWrapper wrap)
                {
                    String display = "";
                    String[] val = (String[])wrap.getObject();
                    if(val != null)
                    {
                        display = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(val[6]);
                    }
                    return display;
                };
            }
            col = grid_residential.addColumn("Const R", 60);
            col.fixedWidth = true;
            col.DelegateToDisplayString = delegate(SELTEZA.Grid.ObjectWrapper wrap)
            {
                String display = "";
                String[] val = (String[])wrap.getObject();
                if(val != null)
                {
                    display = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(val[7]);
                }
                return display;
            };
            if (RaldeVikCache.getCache().employee.can_use_setup == 1)
            {
                col = grid_residential.addColumn("Comm R", 60);
                col.fixedWidth = true;
                col.DelegateToDisplayString = delegate(SELTEZA.Grid.ObjectWrapper wrap)
                {
                    String display = "";
                    String[] val = (String[])wrap.getObject();
                    if (val != null)
                    {
                        display = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(val[8]);
                    }
                    return display;
                };
                col = grid_residential.addColumn("Comm %", 60);
                col.fixedWidth = true;
                col.DelegateToDisplayString = delegate(SELTEZA.Grid.ObjectWrapper wrap)
                {
                    String display = "";
                    String[] val = (String[])wrap.getObject();
                    if (val != null)
                    {
                        // Commission percent is derived from the rand amounts. For example, 12.5
                        // commission on a 250 selling price gives 12.5 / 250 * 100 = 5, rounded to
                        // two places. Both values are parsed in the current culture, and a zero
                        // selling price yields a non-finite double rather than an exception.
                        display = (Math.Round((Convert.ToDouble(val[8]) / Convert.ToDouble(val[1])) * 100,2)).ToString();
                    }
                    return display;
                };
            }
            if (RaldeVikCache.getCache().employee.can_use_setup == 1)
            {
                col = grid_residential.addColumn("Override R", 60);
                col.fixedWidth = true;
                col.DelegateToDisplayString = delegate(SELTEZA.Grid.ObjectWrapper wrap)
                {
                    String display = "";
                    String[] val = (String[])wrap.getObject();
                    if (val != null)
                    {
                        display = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(val[9]);
                    }
                    return display;
                };
                col = grid_residential.addColumn("Ove %", 60);
                col.fixedWidth = true;
                col.DelegateToDisplayString = delegate(SELTEZA.Grid.ObjectWrapper wrap)
                {
                    String display = "";
                    String[] val = (String[])wrap.getObject();
                    if (val != null)
                    {
                        // Same derivation for the override amount at index 9, giving it as a
                        // percent of the selling price at index 1.
                        display = (Math.Round((Convert.ToDouble(val[9]) / Convert.ToDouble(val[1])) * 100, 2)).ToString();
                    }
                    return display;
                };
            }
            if (RaldeVikCache.getCache().employee.can_view_profit == 1)
            {
                col = grid_residential.addColumn("Prof R", 60);
                col.fixedWidth = true;
                col.DelegateToDisplayString = delegate(SELTEZA.Grid.ObjectWrapper wrap)
                {
                    String display = "" ;
                    String[] val = (String[])wrap.getObject();
                    if (val != null)
                    {
                        display = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(val[10]);
                    }
                    return display;
                };

                col = grid_residential.addColumn("Prof %", 60);
                col.fixedWidth = true;
                col.DelegateToDisplayString = delegate(SELTEZA.Grid.ObjectWrapper wrap)
                {
                    String display = "" ;
                    String[] val = (String[])wrap.getObject();
                    if (val != null)
                    {
                        // Profit percent arrives precomputed at index 11 and is shown as is,
                        // unlike the commission and override percents, which are computed here.
                        display = val[11];
                    }
                    return display;
                };
            }
            
            // An empty-header column that always shows blank text ends the column set.
            col = grid_residential.addColumn("", 60);
            col.fixedWidth = true;
            col.DelegateToDisplayString = delegate(SELTEZA.Grid.ObjectWrapper wrap)
            {
                String display = "";
                return display;
            };
        }

        private void initialiseCommercialGrid()
        {
            // Uses the same row layout as the residential grid, but index 0 is not displayed.
            // Labour is always shown, and there are no commission or override percent columns.
            if(RaldeVikCache.getCache().employee != null)
            {
            grid_commerical.initialize("CommercialStock");
            SELTEZA.Grid.SELTEZAColumnStyle col = null;
            col = grid_commerical.addColumn("Selling Price R", 60);
            col.fixedWidth = true;
            col.DelegateToDisplayString = delegate(SELTEZA.Grid.ObjectWrapper wrap)
            {
                String display = "";
                String[] val = (String[])wrap.getObject();
                if(val != null)
                {
                    display = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(val[1]);
                }
                return display;
            };
            

            col = grid_commerical.addColumn("Labour R", 60);
            col.fixedWidth = true;
            col.DelegateToDisplayString = delegate(SELTEZA.Grid.ObjectWrapper wrap)
            {
                String display = "";
                String[] val = (String[])wrap.getObject();
                if(val != null)
                {
                    display = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(val[2]); 
                }
                return display;
            };
            col = grid_commerical.addColumn("Brick R", 60);
            col.fixedWidth = true;
            col.DelegateToDisplayString = delegate(SELTEZA.Grid.ObjectWrapper wrap)
            {
                String display = "";
                String[] val = (String[])wrap.getObject();
                if(val != null)
                {
                    display = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(val[3]);
                }
                return display;
            };
            col = grid_commerical.addColumn("Wastage R", 60);
            col.fixedWidth = true;
            col.DelegateToDisplayString = delegate(SELTEZA.Grid.ObjectWrapper wrap)
            {
                String display = "";
                String[] val = (String[])wrap.getObject();
                if(val != null)
                {
                    display = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(val[4]);
                }
                return display;
            };
            col = grid_commerical.addColumn("Cartage R", 60);
            col.fixedWidth = true;
            col.DelegateToDisplayString = delegate(SELTEZA.Grid.ObjectWrapper wrap)
            {
                String display = "";
                String[] val = (String[])wrap.getObject();
                if(val != null)
                {
                    display = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(val[5]);
                }
                return display;
            };
            if (RaldeVikCache.getCache().employee.can_use_setup == 1)
            {
                col = grid_commerical.addColumn("Funds R", 60);
                col.fixedWidth = true;
                col.DelegateToDisplayString = delegate(SELTEZA.Grid.ObjectWrapper wrap)
                {
                    String display = "";
                    String[] val = (String[])wrap.getObject();
                    if(val != null)
                    {
                        display = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(val[6]);
                    }
                    return display;
                };
            }
            col = grid_commerical.addColumn("Const R", 60);
            col.fixedWidth = true;
            col.DelegateToDisplayString = delegate(SELTEZA.Grid.ObjectWrapper wrap)
            {
                String display = "";
                String[] val = (String[])wrap.getObject();
                if(val != null)
                {
                    display = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(val[7]);
                }
                return display;
            };
            if (RaldeVikCache.getCache().employee.can_use_setup == 1)
            {
                col = grid_commerical.addColumn("Comm R", 60);
                col.fixedWidth = true;
                col.DelegateToDisplayString = delegate(SELTEZA.Grid.ObjectWrapper wrap)
                {
                    String display = "";
                    String[] val = (String[])wrap.getObject();
                    if(val != null)
                    {
                        display = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(val[8]);
                    }
                    return display;
                };
            }
            if (RaldeVikCache.getCache().employee.can_use_setup == 1)
            {
                col = grid_commerical.addColumn("Override R", 60);
                col.fixedWidth = true;
                col.DelegateToDisplayString = delegate(SELTEZA.Grid.ObjectWrapper wrap)
                {
                    String display = "";
                    String[] val = (String[])wrap.getObject();
                    if(val != null)
                    {
                        display = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(val[9]);
                    }
                    return display;
                };
            }
            if (RaldeVikCache.getCache().employee.can_view_profit == 1)
            {
                col = grid_commerical.addColumn("Prof R", 60);
                col.fixedWidth = true;
                col.DelegateToDisplayString = delegate(SELTEZA.Grid.ObjectWrapper wrap)
                {
                    String display = "";
                    String[] val = (String[])wrap.getObject();
                    if(val != null)
                    {
                        display = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(val[10]);
                    }
                    return display;
                };
                col = grid_commerical.addColumn("Prof %", 60);
                col.fixedWidth = true;
                col.DelegateToDisplayString = delegate(SELTEZA.Grid.ObjectWrapper wrap)
                {
                    String display = "";
                    String[] val = (String[])wrap.getObject();
                    if(val != null)
                    {
                        display = val[11];
                    }
                    return display;
                };
            }
            
            col = grid_commerical.addColumn("", 60);
            col.fixedWidth = true;
            col.DelegateToDisplayString = delegate(SELTEZA.Grid.ObjectWrapper wrap)
            {
                String display = "";
                return display;
            };
            
            }
        }
        /// <summary>
        /// Wastage R is read-only, so clicking it is how it gets recomputed from the current Brick
        /// R and wastage percent. A non-numeric Brick R only produces a message.
        /// </summary>
        private void tb_Rwastage_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                 double brickAmo = System.Convert.ToDouble(tb_Rbrick.Text);
                tb_Rwastage.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(calculate.GetWastageAmountRands((double)nud_wastage.Value, brickAmo).ToString());
            }
            catch
            {
                MessageBox.Show("Brick R needs a numeric value");
            }
        }
        /// <summary>
        /// The brick price type decides who owns Brick R. "Per m2" makes it editable for a typed
        /// price, and "Per 1000 bricks" makes it read-only and recomputes it. With no type chosen
        /// it is locked and the user is prompted.
        /// </summary>
        private void tb_Rbrick_MouseClick(object sender, MouseEventArgs e)
        {
            if (cb_brick_price_type.Text == "Per m2")
            {
                tb_Rbrick.ReadOnly = false;
            }
            else if (cb_brick_price_type.Text == "Per 1000 bricks")
            {
                //Bricks
                tb_Rbrick.ReadOnly = true;
                try{
				double pricePerbrick = System.Convert.ToDouble(tb_bricks_per_1000_bricks.Text);

                tb_Rbrick.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((calculate.getpricePerBrick(pricePerbrick) * System.Convert.ToDouble(tb_bricks_per_m2.Text)).ToString());
                }
                catch
                {
                    MessageBox.Show("Please make sure\nBricks per m2 & price per 1000 bricks\nhas a value");
                }
            }
            else
            {
                MessageBox.Show("Please select a brick price type.");
                tb_Rbrick.ReadOnly = true;
            }
        }

		private void btn_view_all_stock_Click(object sender, EventArgs e)
		{
			// The supplier object is found by a linear scan of the cached suppliers for the
			// selected id. The dialog receives this control, so it can hand a chosen record back
			// through setStockFromViewAllSelected, and 1 or 0 for whether discontinued stock is
			// wanted.
			ComboBoxItem supplierItem = (ComboBoxItem)cb_supplier.SelectedItem;
            if (supplierItem != null)
            {
                foreach(SupplierWrapper sup in RaldeVikCache.getCache().RaldeVikWrapper.suppliers.Values)
                {
                    if(sup.supplier.id == supplierItem.id)
                    {
                        int discontinued = 0;
                        if (cb_view_discontinued.Checked)
                            discontinued = 1;
                        ViewAllStockForSupplier viewStock = new ViewAllStockForSupplier(sup.supplier, this,discontinued);
                        viewStock.ShowDialog();
                        break;
                    }
                }
            }
            else
            {
                MessageBox.Show("Please select a supplier");
            }
		}

		/// <summary>
		/// Called from the view-all dialog with a Stock passed as object; anything else makes the
		/// cast throw. Setting cb_stock.Text raises cb_stock_TextChanged, which selects the first
		/// sorted item starting with that text when it exceeds three characters.
		/// cb_stock_SelectedIndexChanged then replaces stock with that item's object and loads the
		/// form. Without a match, the field changes but the form keeps showing the previous record.
		/// </summary>
		public void setStockFromViewAllSelected(Object stock)
		{
			this.stock = (RaldeVik.Qservice.Stock)stock;
			cb_stock.Text = this.stock.type + " " + this.stock.colour + " " + this.stock.size;
		}

		private void btn_extra_new_Click(object sender, EventArgs e)
		{
			// AddEditExtraStock receives null for a new record. After it closes, the cache is
			// reloaded and the extra supplier list is refilled, which drops the current selection.
			AddEditExtraStock asdt = new AddEditExtraStock(null,false);
			asdt.ShowDialog();
			RaldeVikCache.getCache().RaldeVikWrapper.refresh();
            cb_extra_supplier.Items.Clear();
            cb_extra_supplier.Items.AddRange(RaldeVikCache.getCache().RaldeVikWrapper.getExtraSuppliersCB());
		}

		private void initialiseExtraStockGrid()
		{
			// Unlike the Paving grids, rows here are Stock objects, and each column reads its
			// field directly.
			grid_extra_stock.initialize("ExtraStock");
			SELTEZA.Grid.SELTEZAColumnStyle col = null;
			col = grid_extra_stock.addColumn("Code", 200);
			col.fixedWidth = true;
			col.DelegateToDisplayString = delegate(SELTEZA.Grid.ObjectWrapper wrap)
			{
				String display = "";
				Stock me = (Stock)wrap.getObject();
				display = me.stock_code;
				return display;
			};
			col = grid_extra_stock.addColumn("Name", 150);
			col.fixedWidth = true;
			col.DelegateToDisplayString = delegate(SELTEZA.Grid.ObjectWrapper wrap)
			{
				String display = "";
				Stock me = (Stock)wrap.getObject();
				display = me.name;
				return display;
			};
			col = grid_extra_stock.addColumn("Selling Price R", 100);
			col.fixedWidth = true;
			col.DelegateToDisplayString = delegate(SELTEZA.Grid.ObjectWrapper wrap)
			{
				String display = "";
				Stock me = (Stock)wrap.getObject();
				display = me.price_at_0.ToString();
				return display;
			};
			col = grid_extra_stock.addColumn("Bought Price R", 100);
			col.fixedWidth = true;
            col.DelegateToDisplayString = delegate(SELTEZA.Grid.ObjectWrapper wrap)
            {
                String display = "";
                Stock me = (Stock)wrap.getObject();
                display = me.rands_brick.ToString();
                return display;
            };
			col = grid_extra_stock.addColumn("Labour R", 60);
			col.fixedWidth = true;
			col.DelegateToDisplayString = delegate(SELTEZA.Grid.ObjectWrapper wrap)
			{
				String display = "";
				Stock me = (Stock)wrap.getObject();
				display = me.rands_labour.ToString();
				return display;
			};
			if (RaldeVikCache.getCache().employee.can_view_profit == 1)
			{
                col = grid_extra_stock.addColumn("Prof R", 60);
                col.fixedWidth = true;
				col.DelegateToDisplayString = delegate(SELTEZA.Grid.ObjectWrapper wrap)
				{
					String display = "";
					Stock me = (Stock)wrap.getObject();
                    display = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(((double)me.profit).ToString());
					return display;
				};
				col = grid_extra_stock.addColumn("Prof %", 60);
				col.fixedWidth = true;
				col.DelegateToDisplayString = delegate(SELTEZA.Grid.ObjectWrapper wrap)
				{
					String display = "";
					Stock me = (Stock)wrap.getObject();
                    // Profit percent is chosen case by case. It is 0 when the selling price equals
                    // the commission and 100 when it equals the profit. It is 0 when there is
                    // labour but neither profit nor commission. Otherwise it is profit / price *
                    // 100, so a price of 200 with profit 50 and commission 20 gives 25.
                    if (me.price_at_0 != me.extra_commission)
                        if (me.price_at_0 != me.profit)
                        {
                            if (me.profit == 0 && me.rands_labour > 0 && me.extra_commission == 0)
                                display = "0";
                            else
                            {
                                double percentage = (me.profit);
                                double percent = me.profit / me.price_at_0 * 100;
                                display = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(percent.ToString());
                            }
                        }
                        else
                            display = "100";
                    else
                        display = "0";
					return display;
				};
			}
			col = grid_extra_stock.addColumn("Com R", 60);
			col.fixedWidth = true;
			col.DelegateToDisplayString = delegate(SELTEZA.Grid.ObjectWrapper wrap)
			{
				String display = "";
				Stock me = (Stock)wrap.getObject();
				display = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(me.extra_commission.ToString());
				return display;
			};
			col = grid_extra_stock.addColumn("Com %", 60);
			col.fixedWidth = true;
			col.DelegateToDisplayString = delegate(SELTEZA.Grid.ObjectWrapper wrap)
			{
				String display = "";
				Stock me = (Stock)wrap.getObject();
				// When the price equals the commission, the result is 0 for cartage stock and 100
				// otherwise. When it equals the profit, the result is 0. Otherwise the result is
				// commission / price * 100 in decimal, so a price of 200 with commission 30 gives
				// 15. A zero price in that branch raises DivideByZeroException, which is caught
				// and shown as 0.
				double profit = me.extra_commission + me.profit;
				
				if (me.price_at_0 != me.extra_commission)
                    if (me.price_at_0 != me.profit)
                        try
                        {
                            decimal com = (decimal)me.extra_commission/ (decimal)me.price_at_0*100;
                            display = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(com.ToString());
                        }catch{
                            display = "0";
                        }
                    else 
                        display = "0";
                else
                {
                    if (me.cartage_stock == 1)
                        display = "0";
                    else
                        display = "100";
                }
				return display;
			};
			col = grid_extra_stock.addColumn("Print", 150);
			col.fixedWidth = true;
			col.DelegateToDisplayString = delegate(SELTEZA.Grid.ObjectWrapper wrap)
			{
				String display = "";
				Stock me = (Stock)wrap.getObject();
				display = me.print_on_list == 1 ? "Yes" : "No";
				return display;
			};

			col = grid_extra_stock.addColumn("", 60);
			col.fixedWidth = true;
			col.DelegateToDisplayString = delegate(SELTEZA.Grid.ObjectWrapper wrap)
			{
				String display = "";
				return display;
			};
			
		}

		private void cb_extra_supplier_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Lists every cached stock record whose supplier id matches, whatever its discontinued
			// or other flags. With no selection the grid is given an empty list.
			ComboBoxItem item = (ComboBoxItem)cb_extra_supplier.SelectedItem;
			ArrayList arr = new ArrayList();
			if (item != null)
			{
				foreach (StockWrapper stockWrap in RaldeVikCache.getCache().RaldeVikWrapper.Stock.Values)
				{
					if (stockWrap.stock.supplier == item.id)
						arr.Add(stockWrap.stock);
				}
			}
			grid_extra_stock.setObjects(arr);
		}

		private void btn_extra_edit_Click(object sender, EventArgs e)
		{
            // This local shadows the stock field, so editing an extra item leaves the Paving tab's
            // record untouched. After the dialog, the cache is reloaded and the grid is rebuilt
            // with the same supplier filter, so edited values show at once.
            Stock stock = (Stock)this.grid_extra_stock.getSelectedObject();
            if(stock != null)
            {
                AddEditExtraStock asdt = new AddEditExtraStock(stock, false);
                asdt.ShowDialog();
                RaldeVikCache.getCache().RaldeVikWrapper.refresh();
                ComboBoxItem item = (ComboBoxItem)cb_extra_supplier.SelectedItem;
                ArrayList arr = new ArrayList();
                if (item != null)
                {
                    foreach (StockWrapper stockWrap in RaldeVikCache.getCache().RaldeVikWrapper.Stock.Values)
                    {
                        if (stockWrap.stock.supplier == item.id)
                            arr.Add(stockWrap.stock);
                    }
                }
                grid_extra_stock.setObjects(arr);
                    }
            
		}

		private void grid_extra_stock_MouseDown(object sender, MouseEventArgs e)
		{
			// The extra-stock check boxes are disabled in the designer and only mirror the
			// selected record's flags; nothing writes them back.
			Stock me = (Stock)grid_extra_stock.getSelectedObject();
			if (me != null)
			{
				cbExtcanPlaceOrder.Checked = me.can_place_order == 1 ? true : false;
				cbExtDiscontinued.Checked = me.discontinued == 1 ? true : false;
				cbExtPrintOnList.Checked = me.print_on_list == 1 ? true : false;
				cbExtSpecial.Checked = me.special == 1 ? true : false;
				cbExtUnavailable.Checked = me.unavailable == 1 ? true : false;
			}
		}

		private void printPriceListToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Opens the price list print dialog, as the Extra tab's Print Price List button also
			// does.
			Reports.PrintStock printStock = new RaldeVik.Reports.PrintStock();
			printStock.ShowDialog();
		}

		private void toolStripButton1_Click(object sender, EventArgs e)
		{
			Reports.PrintStock printStock = new RaldeVik.Reports.PrintStock();
			printStock.ShowDialog();
		}

        private void tsbBallanceAllStock_Click(object sender, EventArgs e)
        {
            balanceAllStock();
        }

        public void balanceAllStock()
        {
            // The stock-rights check covers direct callers of this public method as well as the
            // toolbar button. Labour rates are reloaded first, so every record takes the current
            // rates.
            if (RaldeVikCache.getCache().employee.can_work_with_stock == 1)
            {
                RaldeVikCache.getCache().RaldeVikWrapper.refreshLabourRates();
                MessageBox.Show("This could take a few minutes");
                ArrayList cartage = new ArrayList();
                this.Cursor = Cursors.WaitCursor;
                    foreach (StockWrapper stockWrap in RaldeVikCache.getCache().RaldeVikWrapper.Stock.Values)
                    {
                        SupplierWrapper sup = (SupplierWrapper)RaldeVikCache.getCache().RaldeVikWrapper.suppliers[stockWrap.stock.supplier];
                        // A supplier absent from the cache comes back null, and its record is
                        // skipped: neither saved nor collected.
                        if (sup != null)
                        {
                            // Records whose supplier has supplier_id 0 are recomputed as paving
                            // and saved. Records of any other supplier have their tier prices and
                            // commercial price zeroed, are saved, and are collected for a second
                            // pass.
                            if (sup.supplier.supplier_id == 0)
                            {
                                //labour
                                LabourRateWrapper lRate = (LabourRateWrapper)RaldeVikCache.getCache().RaldeVikWrapper.labourRates[stockWrap.stock.labour_rate_type];
                                if (lRate != null)
                                {
                                    // A missing labour rate leaves the stored labour amounts as
                                    // they were.
                                    stockWrap.stock.rands_labour = lRate.labourRate.rate_res;
                                    stockWrap.stock.commercial_rands_labour = lRate.labourRate.rate_com;
                                }
                                //Bricks
                                    if (stockWrap.stock.brick_price_type != "Per m2")
                                    {
                                        // The per-m2 test is an exact string match. Any other or
                                        // empty price type is recomputed from price per 1000 and
                                        // bricks per m2.
                                        stockWrap.stock.rands_brick = System.Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((calculate.getpricePerBrick(stockWrap.stock.price_per_1000_bricks) 
                                            * (double)stockWrap.stock.bricks_per_square_metre).ToString()));
                                    }
                                    double wasteAmount = calculate.GetWastageAmountRands((double)(int)stockWrap.stock.wastage, 
                                        Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(stockWrap.stock.rands_brick.ToString())));
                                    stockWrap.stock.rands_wastage_amount_in_rands = System.Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(wasteAmount.ToString()));

                                RaldeVikCache.getCache().connect.save(stockWrap.stock);
                                priceCalc.returnObjectsToGridForStock(stockWrap.stock);
                            }
                            else
                            {
                                stockWrap.stock.price_at_5 = 0;
                                stockWrap.stock.price_at_10 = 0;
                                stockWrap.stock.price_at_15 = 0;
                                stockWrap.stock.comm_price = 0;
                                RaldeVikCache.getCache().connect.save(stockWrap.stock);
                                cartage.Add(stockWrap.stock);
                            }   
                           
                        }
                    }
                    // Each collected record goes to an AddEditExtraStock built with true that is
                    // never shown, so whatever that constructor does with the record runs without
                    // a dialog.
                    foreach (Stock stockWrap in cartage)
                    {
                        AddEditExtraStock asdt = new AddEditExtraStock(stockWrap, true);
                    }
                // Restores the cursor and reloads the cache, so later list and grid fills read the
                // saved values.
                this.Cursor = Cursors.Default;
                RaldeVikCache.getCache().RaldeVikWrapper.refresh();
                MessageBox.Show("Finished!");
            }
            else
                MessageBox.Show("You do not have permission to use this");
        }

        private void cb_stock_TextChanged(object sender, EventArgs e)
        {
            
            // Type-ahead for cb_stock: once the text exceeds three characters, the first item
            // starting with it is selected, which loads that record. Items are sorted, so this is
            // the alphabetically first match, and IndexOf compares case-sensitively in the current
            // culture. After selection the text is the item's full text, and the caret goes one
            // character before its end.
            if (cb_stock.Text.Length > 3)
            {
                int counter = 0;
                foreach (object item in cb_stock.Items)
                {
                    ComboBoxItem stock_item = (ComboBoxItem)cb_stock.SelectedItem;
                    string text = item.ToString();
                    if (text.IndexOf(cb_stock.Text) == 0)
                    {
                        cb_stock.SelectedIndex = counter;
                        cb_stock.Select(cb_stock.Text.Length - 1, 0);
                        break;
                    }

                    counter++;
                }
            }
        }

        private void cb_special_CheckedChanged(object sender, EventArgs e)
        {
            // Only setup users toggle the special panel. Checking Special clears brick-only, so
            // the two kinds of special exclude each other. cbBrickOnlySpecial_CheckedChanged does
            // the reverse for every user.
            if (RaldeVikCache.getCache().employee.can_use_setup == 1)
            {
                //add new fields for all profit
                if (cb_special.Checked)
                {
                    specialPanel.Visible = true;
                    cbBrickOnlySpecial.Checked = false;
                }
                else
                    specialPanel.Visible = false;
            }
        }

        private void cbBrickOnlySpecial_CheckedChanged(object sender, EventArgs e)
        {
            // Checking brick-only clears Special, which runs cb_special_CheckedChanged and, for
            // setup users, hides the special panel. The brick-special panel is shown only while
            // this box is checked.
            if (cbBrickOnlySpecial.Checked)
            {
                cb_special.Checked = false;
                panel5.Visible = true;
            }
            else
                panel5.Visible = false;
        }

        private void textBox1_MouseClick(object sender, MouseEventArgs e)
        {
            // The special Wastage R box is read-only and computed on click from the special brick
            // price. It uses the same wastage percent as the normal Wastage R.
            if (textBox2.Text.Length > 0)
            {
                try
                {
                    double brickAmo = System.Convert.ToDouble(textBox2.Text);
                    textBox1.Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(calculate.GetWastageAmountRands((double)nud_wastage.Value, brickAmo).ToString());
                }
                catch
                {
                    MessageBox.Show("Special Brick R needs a numeric value");
                }
            }
            else
                MessageBox.Show("There is no special brick value");

        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // After AlterStock closes, the cache is reloaded and both the supplier and stock lists
            // are cleared, but only suppliers are refilled. Stock items return through
            // cb_supplier_SelectedIndexChanged when a supplier is chosen.
            if (RaldeVikCache.getCache().employee.can_work_with_stock == 1)
            {
                AlterStock alterScreen = new AlterStock();
                alterScreen.ShowDialog();
                RaldeVikCache.getCache().RaldeVikWrapper.refresh();
                cb_supplier.Items.Clear();
                cb_stock.Items.Clear();
                cb_supplier.Items.AddRange(RaldeVikCache.getCache().RaldeVikWrapper.getSuppliersCB());
            }
            else
                MessageBox.Show("You do not have permission to use this");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal; base disposal runs in
            // every case.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Designer layout. It also wires the handlers the class depends on: drop-down widening on
        /// the three toolbar lists, cb_stock selection and type-ahead, the click-to-recalculate
        /// boxes and both special check boxes. Labour R, ComLabour R, Wastage R and the special
        /// Wastage R box are created read-only. cb_stock is the only editable combo; every other
        /// combo is a drop-down list.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Construction));
            this.panel1 = new System.Windows.Forms.Panel();
            this.cb_view_discontinued = new System.Windows.Forms.CheckBox();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.cb_stock = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.tb_last_updated = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_new = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_save = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_delete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_setup = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.printPriceListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbBallanceAllStock = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.cb_supplier = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_view_all_stock = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.label23 = new System.Windows.Forms.Label();
            this.tb_Ccartage = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.tb_RlabourCom = new System.Windows.Forms.TextBox();
            this.dtp_offer_expires = new System.Windows.Forms.DateTimePicker();
            this.label21 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.tb_Rcartage = new System.Windows.Forms.TextBox();
            this.tb_Rwastage = new System.Windows.Forms.TextBox();
            this.tb_Rbrick = new System.Windows.Forms.TextBox();
            this.tb_Rlabour = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.cbBrickOnlySpecial = new System.Windows.Forms.CheckBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.specialPanel = new System.Windows.Forms.Panel();
            this.label29 = new System.Windows.Forms.Label();
            this.tb_profit_res0 = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.tb_construction = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.tb_comm_0 = new System.Windows.Forms.TextBox();
            this.tb_over_ride_0 = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbl_productName = new System.Windows.Forms.Label();
            this.lbl_suppliercode = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label20 = new System.Windows.Forms.Label();
            this.dtp_offer_from = new System.Windows.Forms.DateTimePicker();
            this.cb_discontinued = new System.Windows.Forms.CheckBox();
            this.cb_can_plcae_order = new System.Windows.Forms.CheckBox();
            this.cb_print_on_list = new System.Windows.Forms.CheckBox();
            this.cb_unavailable = new System.Windows.Forms.CheckBox();
            this.cb_special = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cb_brick_type = new System.Windows.Forms.ComboBox();
            this.cb_labour_rate_type = new System.Windows.Forms.ComboBox();
            this.cb_stock_type = new System.Windows.Forms.ComboBox();
            this.cb_brick_price_type = new System.Windows.Forms.ComboBox();
            this.nud_wastage = new System.Windows.Forms.NumericUpDown();
            this.tb_bricks_in_pallet = new System.Windows.Forms.TextBox();
            this.tb_bricks_per_1000_bricks = new System.Windows.Forms.TextBox();
            this.tb_bricks_per_m2 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tb_comments = new System.Windows.Forms.RichTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tb_size = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tb_colour = new System.Windows.Forms.TextBox();
            this.tb_type = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cb_supplier_selected = new System.Windows.Forms.ComboBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.label1 = new System.Windows.Forms.Label();
            this.grid_residential = new SELTEZA.Grid.SELTEZAGrid();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.label2 = new System.Windows.Forms.Label();
            this.grid_commerical = new SELTEZA.Grid.SELTEZAGrid();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.toolStrip4 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.cb_extra_supplier = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.splitContainer7 = new System.Windows.Forms.SplitContainer();
            this.grid_extra_stock = new SELTEZA.Grid.SELTEZAGrid();
            this.cbExtDiscontinued = new System.Windows.Forms.CheckBox();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel6 = new System.Windows.Forms.ToolStripLabel();
            this.tb_extra_lastUpdated = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_extra_new = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_extra_edit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_extra_delete = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton2 = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.cbExtcanPlaceOrder = new System.Windows.Forms.CheckBox();
            this.cbExtPrintOnList = new System.Windows.Forms.CheckBox();
            this.cbExtUnavailable = new System.Windows.Forms.CheckBox();
            this.cbExtSpecial = new System.Windows.Forms.CheckBox();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.panel1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.specialPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_wastage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_residential)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_commerical)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).BeginInit();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).BeginInit();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            this.toolStrip4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer7)).BeginInit();
            this.splitContainer7.Panel1.SuspendLayout();
            this.splitContainer7.Panel2.SuspendLayout();
            this.splitContainer7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_extra_stock)).BeginInit();
            this.toolStrip3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cb_view_discontinued);
            this.panel1.Controls.Add(this.toolStrip2);
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(776, 51);
            this.panel1.TabIndex = 0;
            // 
            // cb_view_discontinued
            // 
            this.cb_view_discontinued.AutoSize = true;
            this.cb_view_discontinued.Location = new System.Drawing.Point(350, 5);
            this.cb_view_discontinued.Name = "cb_view_discontinued";
            this.cb_view_discontinued.Size = new System.Drawing.Size(112, 17);
            this.cb_view_discontinued.TabIndex = 0;
            this.cb_view_discontinued.Text = "View Discontinued";
            this.cb_view_discontinued.UseVisualStyleBackColor = true;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel2,
            this.cb_stock,
            this.toolStripSeparator4,
            this.toolStripLabel3,
            this.tb_last_updated,
            this.toolStripSeparator3,
            this.btn_new,
            this.toolStripSeparator1,
            this.btn_save,
            this.toolStripSeparator2,
            this.btn_delete,
            this.toolStripSeparator6,
            this.btn_setup,
            this.toolStripSeparator7,
            this.toolStripDropDownButton1,
            this.tsbBallanceAllStock,
            this.toolStripButton2});
            this.toolStrip2.Location = new System.Drawing.Point(0, 25);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(776, 25);
            this.toolStrip2.TabIndex = 1;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(39, 22);
            this.toolStripLabel2.Text = "Stock:";
            // 
            // cb_stock
            // 
            this.cb_stock.Name = "cb_stock";
            this.cb_stock.Size = new System.Drawing.Size(121, 25);
            this.cb_stock.Sorted = true;
            this.cb_stock.DropDown += new System.EventHandler(this.AdjustWidthComboBox_DropDown);
            this.cb_stock.SelectedIndexChanged += new System.EventHandler(this.cb_stock_SelectedIndexChanged);
            this.cb_stock.TextChanged += new System.EventHandler(this.cb_stock_TextChanged);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(79, 22);
            this.toolStripLabel3.Text = "Last Updated:";
            // 
            // tb_last_updated
            // 
            this.tb_last_updated.Name = "tb_last_updated";
            this.tb_last_updated.ReadOnly = true;
            this.tb_last_updated.Size = new System.Drawing.Size(100, 25);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // btn_new
            // 
            this.btn_new.BackColor = System.Drawing.Color.LimeGreen;
            this.btn_new.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btn_new.Image = ((System.Drawing.Image)(resources.GetObject("btn_new.Image")));
            this.btn_new.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_new.Name = "btn_new";
            this.btn_new.Size = new System.Drawing.Size(35, 22);
            this.btn_new.Text = "New";
            this.btn_new.Click += new System.EventHandler(this.btn_new_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // btn_save
            // 
            this.btn_save.BackColor = System.Drawing.Color.LawnGreen;
            this.btn_save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btn_save.Image = ((System.Drawing.Image)(resources.GetObject("btn_save.Image")));
            this.btn_save.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(35, 22);
            this.btn_save.Text = "Save";
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click_1);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // btn_delete
            // 
            this.btn_delete.BackColor = System.Drawing.Color.Tomato;
            this.btn_delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btn_delete.Image = ((System.Drawing.Image)(resources.GetObject("btn_delete.Image")));
            this.btn_delete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_delete.Name = "btn_delete";
            this.btn_delete.Size = new System.Drawing.Size(44, 22);
            this.btn_delete.Text = "Delete";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // btn_setup
            // 
            this.btn_setup.Image = global::RaldeVik.Properties.Resources._1358959642_System_Preferences;
            this.btn_setup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_setup.Name = "btn_setup";
            this.btn_setup.Size = new System.Drawing.Size(57, 22);
            this.btn_setup.Text = "Setup";
            this.btn_setup.ToolTipText = "Add new:\r\nSupplier | Stock Type | Labour Rate\r\n";
            this.btn_setup.Click += new System.EventHandler(this.btn_setup_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printPriceListToolStripMenuItem});
            this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(62, 22);
            this.toolStripDropDownButton1.Text = "Printing";
            // 
            // printPriceListToolStripMenuItem
            // 
            this.printPriceListToolStripMenuItem.Name = "printPriceListToolStripMenuItem";
            this.printPriceListToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.printPriceListToolStripMenuItem.Text = "Print Price List";
            this.printPriceListToolStripMenuItem.Click += new System.EventHandler(this.printPriceListToolStripMenuItem_Click);
            // 
            // tsbBallanceAllStock
            // 
            this.tsbBallanceAllStock.Image = global::RaldeVik.Properties.Resources.money_bill;
            this.tsbBallanceAllStock.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBallanceAllStock.Name = "tsbBallanceAllStock";
            this.tsbBallanceAllStock.Size = new System.Drawing.Size(114, 22);
            this.tsbBallanceAllStock.Text = "Balance all stock";
            this.tsbBallanceAllStock.Click += new System.EventHandler(this.tsbBallanceAllStock_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.cb_supplier,
            this.toolStripSeparator5,
            this.btn_view_all_stock});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(776, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(53, 22);
            this.toolStripLabel1.Text = "Supplier:";
            // 
            // cb_supplier
            // 
            this.cb_supplier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_supplier.Name = "cb_supplier";
            this.cb_supplier.Size = new System.Drawing.Size(121, 25);
            this.cb_supplier.Sorted = true;
            this.cb_supplier.DropDown += new System.EventHandler(this.AdjustWidthComboBox_DropDown);
            this.cb_supplier.SelectedIndexChanged += new System.EventHandler(this.cb_supplier_SelectedIndexChanged);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // btn_view_all_stock
            // 
            this.btn_view_all_stock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btn_view_all_stock.Image = ((System.Drawing.Image)(resources.GetObject("btn_view_all_stock.Image")));
            this.btn_view_all_stock.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_view_all_stock.Name = "btn_view_all_stock";
            this.btn_view_all_stock.Size = new System.Drawing.Size(145, 22);
            this.btn_view_all_stock.Text = "View all stock for supplier";
            this.btn_view_all_stock.Click += new System.EventHandler(this.btn_view_all_stock_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.AutoScroll = true;
            this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Panel1.Controls.Add(this.label23);
            this.splitContainer1.Panel1.Controls.Add(this.tb_Ccartage);
            this.splitContainer1.Panel1.Controls.Add(this.label22);
            this.splitContainer1.Panel1.Controls.Add(this.tb_RlabourCom);
            this.splitContainer1.Panel1.Controls.Add(this.dtp_offer_expires);
            this.splitContainer1.Panel1.Controls.Add(this.label21);
            this.splitContainer1.Panel1.Controls.Add(this.label19);
            this.splitContainer1.Panel1.Controls.Add(this.label18);
            this.splitContainer1.Panel1.Controls.Add(this.label17);
            this.splitContainer1.Panel1.Controls.Add(this.label16);
            this.splitContainer1.Panel1.Controls.Add(this.tb_Rcartage);
            this.splitContainer1.Panel1.Controls.Add(this.tb_Rwastage);
            this.splitContainer1.Panel1.Controls.Add(this.tb_Rbrick);
            this.splitContainer1.Panel1.Controls.Add(this.tb_Rlabour);
            this.splitContainer1.Panel1.Controls.Add(this.textBox3);
            this.splitContainer1.Panel1.Controls.Add(this.label35);
            this.splitContainer1.Panel1.Controls.Add(this.cbBrickOnlySpecial);
            this.splitContainer1.Panel1.Controls.Add(this.panel5);
            this.splitContainer1.Panel1.Controls.Add(this.specialPanel);
            this.splitContainer1.Panel1.Controls.Add(this.panel2);
            this.splitContainer1.Panel1.Controls.Add(this.lbl_productName);
            this.splitContainer1.Panel1.Controls.Add(this.lbl_suppliercode);
            this.splitContainer1.Panel1.Controls.Add(this.panel4);
            this.splitContainer1.Panel1.Controls.Add(this.label20);
            this.splitContainer1.Panel1.Controls.Add(this.dtp_offer_from);
            this.splitContainer1.Panel1.Controls.Add(this.cb_discontinued);
            this.splitContainer1.Panel1.Controls.Add(this.cb_can_plcae_order);
            this.splitContainer1.Panel1.Controls.Add(this.cb_print_on_list);
            this.splitContainer1.Panel1.Controls.Add(this.cb_unavailable);
            this.splitContainer1.Panel1.Controls.Add(this.cb_special);
            this.splitContainer1.Panel1.Controls.Add(this.panel3);
            this.splitContainer1.Panel1.Controls.Add(this.label15);
            this.splitContainer1.Panel1.Controls.Add(this.label14);
            this.splitContainer1.Panel1.Controls.Add(this.label13);
            this.splitContainer1.Panel1.Controls.Add(this.label12);
            this.splitContainer1.Panel1.Controls.Add(this.label11);
            this.splitContainer1.Panel1.Controls.Add(this.label10);
            this.splitContainer1.Panel1.Controls.Add(this.label9);
            this.splitContainer1.Panel1.Controls.Add(this.label8);
            this.splitContainer1.Panel1.Controls.Add(this.cb_brick_type);
            this.splitContainer1.Panel1.Controls.Add(this.cb_labour_rate_type);
            this.splitContainer1.Panel1.Controls.Add(this.cb_stock_type);
            this.splitContainer1.Panel1.Controls.Add(this.cb_brick_price_type);
            this.splitContainer1.Panel1.Controls.Add(this.nud_wastage);
            this.splitContainer1.Panel1.Controls.Add(this.tb_bricks_in_pallet);
            this.splitContainer1.Panel1.Controls.Add(this.tb_bricks_per_1000_bricks);
            this.splitContainer1.Panel1.Controls.Add(this.tb_bricks_per_m2);
            this.splitContainer1.Panel1.Controls.Add(this.label7);
            this.splitContainer1.Panel1.Controls.Add(this.tb_comments);
            this.splitContainer1.Panel1.Controls.Add(this.label6);
            this.splitContainer1.Panel1.Controls.Add(this.tb_size);
            this.splitContainer1.Panel1.Controls.Add(this.label5);
            this.splitContainer1.Panel1.Controls.Add(this.tb_colour);
            this.splitContainer1.Panel1.Controls.Add(this.tb_type);
            this.splitContainer1.Panel1.Controls.Add(this.label4);
            this.splitContainer1.Panel1.Controls.Add(this.label3);
            this.splitContainer1.Panel1.Controls.Add(this.cb_supplier_selected);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(776, 458);
            this.splitContainer1.SplitterDistance = 263;
            this.splitContainer1.TabIndex = 1;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(490, 185);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(77, 13);
            this.label23.TabIndex = 101;
            this.label23.Text = "ComCartage R";
            // 
            // tb_Ccartage
            // 
            this.tb_Ccartage.Location = new System.Drawing.Point(576, 182);
            this.tb_Ccartage.Name = "tb_Ccartage";
            this.tb_Ccartage.Size = new System.Drawing.Size(67, 21);
            this.tb_Ccartage.TabIndex = 100;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(496, 81);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(71, 13);
            this.label22.TabIndex = 99;
            this.label22.Text = "ComLabour R";
            // 
            // tb_RlabourCom
            // 
            this.tb_RlabourCom.Location = new System.Drawing.Point(576, 78);
            this.tb_RlabourCom.Name = "tb_RlabourCom";
            this.tb_RlabourCom.ReadOnly = true;
            this.tb_RlabourCom.Size = new System.Drawing.Size(67, 21);
            this.tb_RlabourCom.TabIndex = 98;
            // 
            // dtp_offer_expires
            // 
            this.dtp_offer_expires.Location = new System.Drawing.Point(489, 21);
            this.dtp_offer_expires.Name = "dtp_offer_expires";
            this.dtp_offer_expires.Size = new System.Drawing.Size(154, 21);
            this.dtp_offer_expires.TabIndex = 16;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(489, 5);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(82, 13);
            this.label21.TabIndex = 45;
            this.label21.Text = "Special expires:";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(511, 158);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(56, 13);
            this.label19.TabIndex = 37;
            this.label19.Text = "Cartage R";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(507, 132);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(60, 13);
            this.label18.TabIndex = 36;
            this.label18.Text = "Wastage R";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(528, 106);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(39, 13);
            this.label17.TabIndex = 35;
            this.label17.Text = "Brick R";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(517, 54);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(50, 13);
            this.label16.TabIndex = 34;
            this.label16.Text = "Labour R";
            // 
            // tb_Rcartage
            // 
            this.tb_Rcartage.Location = new System.Drawing.Point(576, 155);
            this.tb_Rcartage.Name = "tb_Rcartage";
            this.tb_Rcartage.Size = new System.Drawing.Size(67, 21);
            this.tb_Rcartage.TabIndex = 20;
            // 
            // tb_Rwastage
            // 
            this.tb_Rwastage.Location = new System.Drawing.Point(576, 129);
            this.tb_Rwastage.Name = "tb_Rwastage";
            this.tb_Rwastage.ReadOnly = true;
            this.tb_Rwastage.Size = new System.Drawing.Size(67, 21);
            this.tb_Rwastage.TabIndex = 19;
            this.tb_Rwastage.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tb_Rwastage_MouseClick);
            // 
            // tb_Rbrick
            // 
            this.tb_Rbrick.Location = new System.Drawing.Point(576, 103);
            this.tb_Rbrick.Name = "tb_Rbrick";
            this.tb_Rbrick.Size = new System.Drawing.Size(67, 21);
            this.tb_Rbrick.TabIndex = 18;
            this.tb_Rbrick.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tb_Rbrick_MouseClick);
            // 
            // tb_Rlabour
            // 
            this.tb_Rlabour.Location = new System.Drawing.Point(576, 51);
            this.tb_Rlabour.Name = "tb_Rlabour";
            this.tb_Rlabour.ReadOnly = true;
            this.tb_Rlabour.Size = new System.Drawing.Size(67, 21);
            this.tb_Rlabour.TabIndex = 17;
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(488, 20);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(154, 21);
            this.textBox3.TabIndex = 122;
            this.textBox3.Visible = false;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(490, 4);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(80, 13);
            this.label35.TabIndex = 121;
            this.label35.Text = "Date Changed:";
            this.label35.Visible = false;
            // 
            // cbBrickOnlySpecial
            // 
            this.cbBrickOnlySpecial.AutoSize = true;
            this.cbBrickOnlySpecial.Location = new System.Drawing.Point(660, 120);
            this.cbBrickOnlySpecial.Name = "cbBrickOnlySpecial";
            this.cbBrickOnlySpecial.Size = new System.Drawing.Size(122, 17);
            this.cbBrickOnlySpecial.TabIndex = 116;
            this.cbBrickOnlySpecial.Text = "Special on brick only";
            this.cbBrickOnlySpecial.UseVisualStyleBackColor = true;
            this.cbBrickOnlySpecial.CheckedChanged += new System.EventHandler(this.cbBrickOnlySpecial_CheckedChanged);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panel5.Controls.Add(this.label32);
            this.panel5.Controls.Add(this.label33);
            this.panel5.Controls.Add(this.label34);
            this.panel5.Controls.Add(this.textBox1);
            this.panel5.Controls.Add(this.textBox2);
            this.panel5.Location = new System.Drawing.Point(660, 141);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(165, 106);
            this.panel5.TabIndex = 115;
            this.panel5.Visible = false;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(57, 8);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(65, 13);
            this.label32.TabIndex = 95;
            this.label32.Text = "Brick Special";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(6, 66);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(60, 13);
            this.label33.TabIndex = 94;
            this.label33.Text = "Wastage R";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(27, 40);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(39, 13);
            this.label34.TabIndex = 93;
            this.label34.Text = "Brick R";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(72, 63);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(80, 21);
            this.textBox1.TabIndex = 92;
            this.textBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBox1_MouseClick);
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(72, 37);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(80, 21);
            this.textBox2.TabIndex = 91;
            // 
            // specialPanel
            // 
            this.specialPanel.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.specialPanel.Controls.Add(this.label29);
            this.specialPanel.Controls.Add(this.tb_profit_res0);
            this.specialPanel.Controls.Add(this.label36);
            this.specialPanel.Controls.Add(this.label28);
            this.specialPanel.Controls.Add(this.label26);
            this.specialPanel.Controls.Add(this.tb_construction);
            this.specialPanel.Controls.Add(this.label27);
            this.specialPanel.Controls.Add(this.label25);
            this.specialPanel.Controls.Add(this.tb_comm_0);
            this.specialPanel.Controls.Add(this.tb_over_ride_0);
            this.specialPanel.Controls.Add(this.label24);
            this.specialPanel.Controls.Add(this.label30);
            this.specialPanel.Controls.Add(this.label31);
            this.specialPanel.Location = new System.Drawing.Point(4, 254);
            this.specialPanel.Name = "specialPanel";
            this.specialPanel.Size = new System.Drawing.Size(854, 73);
            this.specialPanel.TabIndex = 113;
            this.specialPanel.Visible = false;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.ForeColor = System.Drawing.Color.DarkRed;
            this.label29.Location = new System.Drawing.Point(379, 45);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(71, 13);
            this.label29.TabIndex = 112;
            this.label29.Text = "Special prices";
            // 
            // tb_profit_res0
            // 
            this.tb_profit_res0.Location = new System.Drawing.Point(57, 20);
            this.tb_profit_res0.Name = "tb_profit_res0";
            this.tb_profit_res0.Size = new System.Drawing.Size(73, 21);
            this.tb_profit_res0.TabIndex = 100;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(341, 23);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(39, 13);
            this.label36.TabIndex = 111;
            this.label36.Text = "% disc";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(130, 23);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(53, 13);
            this.label28.TabIndex = 101;
            this.label28.Text = " R per m2";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(553, 23);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(39, 13);
            this.label26.TabIndex = 110;
            this.label26.Text = "% disc";
            // 
            // tb_construction
            // 
            this.tb_construction.Location = new System.Drawing.Point(682, 20);
            this.tb_construction.Name = "tb_construction";
            this.tb_construction.Size = new System.Drawing.Size(73, 21);
            this.tb_construction.TabIndex = 102;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(395, 23);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(77, 13);
            this.label27.TabIndex = 109;
            this.label27.Text = "Commission%:";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(604, 23);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(72, 13);
            this.label25.TabIndex = 103;
            this.label25.Text = "Construction:";
            // 
            // tb_comm_0
            // 
            this.tb_comm_0.Location = new System.Drawing.Point(474, 20);
            this.tb_comm_0.Name = "tb_comm_0";
            this.tb_comm_0.Size = new System.Drawing.Size(73, 21);
            this.tb_comm_0.TabIndex = 108;
            // 
            // tb_over_ride_0
            // 
            this.tb_over_ride_0.Location = new System.Drawing.Point(268, 20);
            this.tb_over_ride_0.Name = "tb_over_ride_0";
            this.tb_over_ride_0.Size = new System.Drawing.Size(73, 21);
            this.tb_over_ride_0.TabIndex = 104;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(762, 23);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(50, 13);
            this.label24.TabIndex = 107;
            this.label24.Text = "R per m2";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(199, 23);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(67, 13);
            this.label30.TabIndex = 105;
            this.label30.Text = "Over ride%:";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(14, 23);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(37, 13);
            this.label31.TabIndex = 106;
            this.label31.Text = "Profit:";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.panel2.Location = new System.Drawing.Point(225, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(5, 238);
            this.panel2.TabIndex = 30;
            // 
            // lbl_productName
            // 
            this.lbl_productName.AutoSize = true;
            this.lbl_productName.Location = new System.Drawing.Point(9, 26);
            this.lbl_productName.Name = "lbl_productName";
            this.lbl_productName.Size = new System.Drawing.Size(51, 13);
            this.lbl_productName.TabIndex = 47;
            this.lbl_productName.Text = "Product: ";
            // 
            // lbl_suppliercode
            // 
            this.lbl_suppliercode.AutoSize = true;
            this.lbl_suppliercode.ForeColor = System.Drawing.Color.Red;
            this.lbl_suppliercode.Location = new System.Drawing.Point(9, 4);
            this.lbl_suppliercode.Name = "lbl_suppliercode";
            this.lbl_suppliercode.Size = new System.Drawing.Size(39, 13);
            this.lbl_suppliercode.TabIndex = 46;
            this.lbl_suppliercode.Text = "Code: ";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.panel4.Location = new System.Drawing.Point(649, 4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(5, 237);
            this.panel4.TabIndex = 30;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(489, 4);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(90, 13);
            this.label20.TabIndex = 44;
            this.label20.Text = "With effect from:";
            this.label20.Visible = false;
            // 
            // dtp_offer_from
            // 
            this.dtp_offer_from.Location = new System.Drawing.Point(489, 20);
            this.dtp_offer_from.Name = "dtp_offer_from";
            this.dtp_offer_from.Size = new System.Drawing.Size(154, 21);
            this.dtp_offer_from.TabIndex = 15;
            this.dtp_offer_from.Visible = false;
            // 
            // cb_discontinued
            // 
            this.cb_discontinued.AutoSize = true;
            this.cb_discontinued.Location = new System.Drawing.Point(660, 95);
            this.cb_discontinued.Name = "cb_discontinued";
            this.cb_discontinued.Size = new System.Drawing.Size(87, 17);
            this.cb_discontinued.TabIndex = 25;
            this.cb_discontinued.Text = "Discontinued";
            this.cb_discontinued.UseVisualStyleBackColor = true;
            // 
            // cb_can_plcae_order
            // 
            this.cb_can_plcae_order.AutoSize = true;
            this.cb_can_plcae_order.Location = new System.Drawing.Point(660, 72);
            this.cb_can_plcae_order.Name = "cb_can_plcae_order";
            this.cb_can_plcae_order.Size = new System.Drawing.Size(102, 17);
            this.cb_can_plcae_order.TabIndex = 24;
            this.cb_can_plcae_order.Text = "Can place order";
            this.cb_can_plcae_order.UseVisualStyleBackColor = true;
            // 
            // cb_print_on_list
            // 
            this.cb_print_on_list.AutoSize = true;
            this.cb_print_on_list.Location = new System.Drawing.Point(660, 49);
            this.cb_print_on_list.Name = "cb_print_on_list";
            this.cb_print_on_list.Size = new System.Drawing.Size(79, 17);
            this.cb_print_on_list.TabIndex = 23;
            this.cb_print_on_list.Text = "Print on list";
            this.cb_print_on_list.UseVisualStyleBackColor = true;
            // 
            // cb_unavailable
            // 
            this.cb_unavailable.AutoSize = true;
            this.cb_unavailable.Location = new System.Drawing.Point(660, 26);
            this.cb_unavailable.Name = "cb_unavailable";
            this.cb_unavailable.Size = new System.Drawing.Size(81, 17);
            this.cb_unavailable.TabIndex = 22;
            this.cb_unavailable.Text = "Unavailable";
            this.cb_unavailable.UseVisualStyleBackColor = true;
            // 
            // cb_special
            // 
            this.cb_special.AutoSize = true;
            this.cb_special.Location = new System.Drawing.Point(660, 3);
            this.cb_special.Name = "cb_special";
            this.cb_special.Size = new System.Drawing.Size(59, 17);
            this.cb_special.TabIndex = 21;
            this.cb_special.Text = "Special";
            this.cb_special.UseVisualStyleBackColor = true;
            this.cb_special.CheckedChanged += new System.EventHandler(this.cb_special_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.panel3.Location = new System.Drawing.Point(478, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(5, 238);
            this.panel3.TabIndex = 29;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(287, 189);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(58, 13);
            this.label15.TabIndex = 27;
            this.label15.Text = "Brick type:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(253, 162);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(92, 13);
            this.label14.TabIndex = 26;
            this.label14.Text = "Labour rate type:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(283, 135);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(62, 13);
            this.label13.TabIndex = 25;
            this.label13.Text = "Stock type:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(261, 108);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(84, 13);
            this.label12.TabIndex = 24;
            this.label12.Text = "Brick price type:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(277, 81);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(68, 13);
            this.label11.TabIndex = 23;
            this.label11.Text = "Wastage %:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(267, 56);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(78, 13);
            this.label10.TabIndex = 22;
            this.label10.Text = "Bricks in pallet:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(231, 30);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(117, 13);
            this.label9.TabIndex = 21;
            this.label9.Text = "Rands per 1000 bricks:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(271, 4);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(74, 13);
            this.label8.TabIndex = 20;
            this.label8.Text = "Bricks per m2:";
            // 
            // cb_brick_type
            // 
            this.cb_brick_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_brick_type.FormattingEnabled = true;
            this.cb_brick_type.Items.AddRange(new object[] {
            "Sealed",
            "Un-Sealed"});
            this.cb_brick_type.Location = new System.Drawing.Point(351, 186);
            this.cb_brick_type.Name = "cb_brick_type";
            this.cb_brick_type.Size = new System.Drawing.Size(121, 21);
            this.cb_brick_type.Sorted = true;
            this.cb_brick_type.TabIndex = 14;
            // 
            // cb_labour_rate_type
            // 
            this.cb_labour_rate_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_labour_rate_type.FormattingEnabled = true;
            this.cb_labour_rate_type.Location = new System.Drawing.Point(351, 159);
            this.cb_labour_rate_type.Name = "cb_labour_rate_type";
            this.cb_labour_rate_type.Size = new System.Drawing.Size(121, 21);
            this.cb_labour_rate_type.Sorted = true;
            this.cb_labour_rate_type.TabIndex = 13;
            this.cb_labour_rate_type.SelectedIndexChanged += new System.EventHandler(this.cb_labour_rate_type_SelectedIndexChanged);
            // 
            // cb_stock_type
            // 
            this.cb_stock_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_stock_type.FormattingEnabled = true;
            this.cb_stock_type.Location = new System.Drawing.Point(351, 132);
            this.cb_stock_type.Name = "cb_stock_type";
            this.cb_stock_type.Size = new System.Drawing.Size(121, 21);
            this.cb_stock_type.Sorted = true;
            this.cb_stock_type.TabIndex = 12;
            // 
            // cb_brick_price_type
            // 
            this.cb_brick_price_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_brick_price_type.FormattingEnabled = true;
            this.cb_brick_price_type.Items.AddRange(new object[] {
            "Per 1000 bricks",
            "Per m2"});
            this.cb_brick_price_type.Location = new System.Drawing.Point(351, 105);
            this.cb_brick_price_type.Name = "cb_brick_price_type";
            this.cb_brick_price_type.Size = new System.Drawing.Size(121, 21);
            this.cb_brick_price_type.Sorted = true;
            this.cb_brick_price_type.TabIndex = 11;
            // 
            // nud_wastage
            // 
            this.nud_wastage.Location = new System.Drawing.Point(351, 79);
            this.nud_wastage.Name = "nud_wastage";
            this.nud_wastage.Size = new System.Drawing.Size(46, 21);
            this.nud_wastage.TabIndex = 10;
            // 
            // tb_bricks_in_pallet
            // 
            this.tb_bricks_in_pallet.Location = new System.Drawing.Point(351, 53);
            this.tb_bricks_in_pallet.Name = "tb_bricks_in_pallet";
            this.tb_bricks_in_pallet.Size = new System.Drawing.Size(87, 21);
            this.tb_bricks_in_pallet.TabIndex = 9;
            // 
            // tb_bricks_per_1000_bricks
            // 
            this.tb_bricks_per_1000_bricks.Location = new System.Drawing.Point(351, 27);
            this.tb_bricks_per_1000_bricks.Name = "tb_bricks_per_1000_bricks";
            this.tb_bricks_per_1000_bricks.Size = new System.Drawing.Size(87, 21);
            this.tb_bricks_per_1000_bricks.TabIndex = 8;
            // 
            // tb_bricks_per_m2
            // 
            this.tb_bricks_per_m2.Location = new System.Drawing.Point(351, 1);
            this.tb_bricks_per_m2.Name = "tb_bricks_per_m2";
            this.tb_bricks_per_m2.Size = new System.Drawing.Size(87, 21);
            this.tb_bricks_per_m2.TabIndex = 7;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 162);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(61, 13);
            this.label7.TabIndex = 11;
            this.label7.Text = "Comments:";
            // 
            // tb_comments
            // 
            this.tb_comments.Location = new System.Drawing.Point(73, 158);
            this.tb_comments.Name = "tb_comments";
            this.tb_comments.Size = new System.Drawing.Size(146, 58);
            this.tb_comments.TabIndex = 6;
            this.tb_comments.Text = "";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(37, 135);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(30, 13);
            this.label6.TabIndex = 9;
            this.label6.Text = "Size:";
            // 
            // tb_size
            // 
            this.tb_size.Location = new System.Drawing.Point(73, 132);
            this.tb_size.Name = "tb_size";
            this.tb_size.Size = new System.Drawing.Size(146, 21);
            this.tb_size.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(25, 109);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(42, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "Colour:";
            // 
            // tb_colour
            // 
            this.tb_colour.Location = new System.Drawing.Point(73, 106);
            this.tb_colour.Name = "tb_colour";
            this.tb_colour.Size = new System.Drawing.Size(146, 21);
            this.tb_colour.TabIndex = 4;
            // 
            // tb_type
            // 
            this.tb_type.Location = new System.Drawing.Point(73, 80);
            this.tb_type.Name = "tb_type";
            this.tb_type.Size = new System.Drawing.Size(146, 21);
            this.tb_type.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(32, 83);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Type:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Supplier:";
            // 
            // cb_supplier_selected
            // 
            this.cb_supplier_selected.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_supplier_selected.FormattingEnabled = true;
            this.cb_supplier_selected.Location = new System.Drawing.Point(73, 53);
            this.cb_supplier_selected.Name = "cb_supplier_selected";
            this.cb_supplier_selected.Size = new System.Drawing.Size(121, 21);
            this.cb_supplier_selected.Sorted = true;
            this.cb_supplier_selected.TabIndex = 2;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer3);
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer4);
            this.splitContainer2.Size = new System.Drawing.Size(776, 191);
            this.splitContainer2.SplitterDistance = 114;
            this.splitContainer2.TabIndex = 0;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer3.Panel1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.splitContainer3.Panel1.Controls.Add(this.label1);
            this.splitContainer3.Panel2.Controls.Add(this.grid_residential);
            this.splitContainer3.Size = new System.Drawing.Size(776, 114);
            this.splitContainer3.SplitterDistance = 25;
            this.splitContainer3.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Residential";
            // 
            // grid_residential
            // 
            this.grid_residential.AllowSorting = false;
            this.grid_residential.DataMember = "";
            this.grid_residential.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_residential.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.grid_residential.Location = new System.Drawing.Point(0, 0);
            this.grid_residential.Name = "grid_residential";
            this.grid_residential.SELTEZARowHeight = 35;
            this.grid_residential.Selectable = true;
            this.grid_residential.Size = new System.Drawing.Size(776, 85);
            this.grid_residential.TabIndex = 0;
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer4.Panel1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.splitContainer4.Panel1.Controls.Add(this.label2);
            this.splitContainer4.Panel2.Controls.Add(this.grid_commerical);
            this.splitContainer4.Size = new System.Drawing.Size(776, 73);
            this.splitContainer4.SplitterDistance = 25;
            this.splitContainer4.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Commercial";
            // 
            // grid_commerical
            // 
            this.grid_commerical.DataMember = "";
            this.grid_commerical.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_commerical.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.grid_commerical.Location = new System.Drawing.Point(0, 0);
            this.grid_commerical.Name = "grid_commerical";
            this.grid_commerical.SELTEZARowHeight = 35;
            this.grid_commerical.Selectable = true;
            this.grid_commerical.Size = new System.Drawing.Size(776, 44);
            this.grid_commerical.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(790, 545);
            this.tabControl1.TabIndex = 2;
            this.tabControl1.ItemSize = new System.Drawing.Size(80, 27);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.splitContainer5);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(782, 519);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Paving";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // splitContainer5
            // 
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer5.IsSplitterFixed = true;
            this.splitContainer5.Location = new System.Drawing.Point(3, 3);
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer5.Panel1.Controls.Add(this.panel1);
            this.splitContainer5.Panel2.Controls.Add(this.splitContainer1);
            this.splitContainer5.Size = new System.Drawing.Size(776, 513);
            this.splitContainer5.SplitterDistance = 51;
            this.splitContainer5.TabIndex = 2;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.splitContainer6);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(782, 519);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Extra";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // splitContainer6
            // 
            this.splitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer6.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer6.IsSplitterFixed = true;
            this.splitContainer6.Location = new System.Drawing.Point(3, 3);
            this.splitContainer6.Name = "splitContainer6";
            this.splitContainer6.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer6.Panel1.Controls.Add(this.checkBox1);
            this.splitContainer6.Panel1.Controls.Add(this.toolStrip4);
            this.splitContainer6.Panel2.Controls.Add(this.splitContainer7);
            this.splitContainer6.Size = new System.Drawing.Size(776, 513);
            this.splitContainer6.SplitterDistance = 29;
            this.splitContainer6.TabIndex = 0;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(197, 3);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(112, 17);
            this.checkBox1.TabIndex = 3;
            this.checkBox1.Text = "View Discontinued";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // toolStrip4
            // 
            this.toolStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel5,
            this.cb_extra_supplier,
            this.toolStripSeparator8});
            this.toolStrip4.Location = new System.Drawing.Point(0, 0);
            this.toolStrip4.Name = "toolStrip4";
            this.toolStrip4.Size = new System.Drawing.Size(776, 25);
            this.toolStrip4.TabIndex = 1;
            this.toolStrip4.Text = "toolStrip4";
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(53, 22);
            this.toolStripLabel5.Text = "Supplier:";
            // 
            // cb_extra_supplier
            // 
            this.cb_extra_supplier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_extra_supplier.Name = "cb_extra_supplier";
            this.cb_extra_supplier.Size = new System.Drawing.Size(121, 25);
            this.cb_extra_supplier.Sorted = true;
            this.cb_extra_supplier.DropDown += new System.EventHandler(this.AdjustWidthComboBox_DropDown);
            this.cb_extra_supplier.SelectedIndexChanged += new System.EventHandler(this.cb_extra_supplier_SelectedIndexChanged);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // splitContainer7
            // 
            this.splitContainer7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer7.Location = new System.Drawing.Point(0, 0);
            this.splitContainer7.Name = "splitContainer7";
            this.splitContainer7.Panel1.Controls.Add(this.grid_extra_stock);
            this.splitContainer7.Panel2.Controls.Add(this.cbExtDiscontinued);
            this.splitContainer7.Panel2.Controls.Add(this.toolStrip3);
            this.splitContainer7.Panel2.Controls.Add(this.cbExtcanPlaceOrder);
            this.splitContainer7.Panel2.Controls.Add(this.cbExtPrintOnList);
            this.splitContainer7.Panel2.Controls.Add(this.cbExtUnavailable);
            this.splitContainer7.Panel2.Controls.Add(this.cbExtSpecial);
            this.splitContainer7.Size = new System.Drawing.Size(776, 480);
            this.splitContainer7.SplitterDistance = 658;
            this.splitContainer7.TabIndex = 0;
            // 
            // grid_extra_stock
            // 
            this.grid_extra_stock.DataMember = "";
            this.grid_extra_stock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_extra_stock.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.grid_extra_stock.Location = new System.Drawing.Point(0, 0);
            this.grid_extra_stock.Name = "grid_extra_stock";
            this.grid_extra_stock.SELTEZARowHeight = 35;
            this.grid_extra_stock.Selectable = true;
            this.grid_extra_stock.Size = new System.Drawing.Size(658, 480);
            this.grid_extra_stock.TabIndex = 0;
            this.grid_extra_stock.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid_extra_stock_MouseDown);
            // 
            // cbExtDiscontinued
            // 
            this.cbExtDiscontinued.AutoSize = true;
            this.cbExtDiscontinued.Enabled = false;
            this.cbExtDiscontinued.Location = new System.Drawing.Point(3, 280);
            this.cbExtDiscontinued.Name = "cbExtDiscontinued";
            this.cbExtDiscontinued.Size = new System.Drawing.Size(87, 17);
            this.cbExtDiscontinued.TabIndex = 30;
            this.cbExtDiscontinued.Text = "Discontinued";
            this.cbExtDiscontinued.UseVisualStyleBackColor = true;
            // 
            // toolStrip3
            // 
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel6,
            this.tb_extra_lastUpdated,
            this.toolStripSeparator10,
            this.btn_extra_new,
            this.toolStripSeparator11,
            this.btn_extra_edit,
            this.toolStripSeparator12,
            this.btn_extra_delete,
            this.toolStripDropDownButton2,
            this.toolStripButton1});
            this.toolStrip3.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolStrip3.Location = new System.Drawing.Point(0, 0);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(114, 180);
            this.toolStrip3.TabIndex = 2;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // toolStripLabel6
            // 
            this.toolStripLabel6.Name = "toolStripLabel6";
            this.toolStripLabel6.Size = new System.Drawing.Size(112, 15);
            this.toolStripLabel6.Text = "Last Updated:";
            // 
            // tb_extra_lastUpdated
            // 
            this.tb_extra_lastUpdated.Name = "tb_extra_lastUpdated";
            this.tb_extra_lastUpdated.ReadOnly = true;
            this.tb_extra_lastUpdated.Size = new System.Drawing.Size(110, 23);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(112, 6);
            // 
            // btn_extra_new
            // 
            this.btn_extra_new.BackColor = System.Drawing.Color.LimeGreen;
            this.btn_extra_new.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btn_extra_new.Image = ((System.Drawing.Image)(resources.GetObject("btn_extra_new.Image")));
            this.btn_extra_new.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_extra_new.Name = "btn_extra_new";
            this.btn_extra_new.Size = new System.Drawing.Size(112, 19);
            this.btn_extra_new.Text = "New";
            this.btn_extra_new.Click += new System.EventHandler(this.btn_extra_new_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(112, 6);
            // 
            // btn_extra_edit
            // 
            this.btn_extra_edit.BackColor = System.Drawing.Color.LawnGreen;
            this.btn_extra_edit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btn_extra_edit.Image = ((System.Drawing.Image)(resources.GetObject("btn_extra_edit.Image")));
            this.btn_extra_edit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_extra_edit.Name = "btn_extra_edit";
            this.btn_extra_edit.Size = new System.Drawing.Size(112, 19);
            this.btn_extra_edit.Text = "Edit";
            this.btn_extra_edit.Click += new System.EventHandler(this.btn_extra_edit_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(112, 6);
            // 
            // btn_extra_delete
            // 
            this.btn_extra_delete.BackColor = System.Drawing.Color.Tomato;
            this.btn_extra_delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btn_extra_delete.Image = ((System.Drawing.Image)(resources.GetObject("btn_extra_delete.Image")));
            this.btn_extra_delete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_extra_delete.Name = "btn_extra_delete";
            this.btn_extra_delete.Size = new System.Drawing.Size(112, 19);
            this.btn_extra_delete.Text = "Delete";
            // 
            // toolStripDropDownButton2
            // 
            this.toolStripDropDownButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton2.Image")));
            this.toolStripDropDownButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton2.Name = "toolStripDropDownButton2";
            this.toolStripDropDownButton2.Size = new System.Drawing.Size(112, 19);
            this.toolStripDropDownButton2.Text = "Printing";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(112, 19);
            this.toolStripButton1.Text = "Print Price List";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // cbExtcanPlaceOrder
            // 
            this.cbExtcanPlaceOrder.AutoSize = true;
            this.cbExtcanPlaceOrder.Enabled = false;
            this.cbExtcanPlaceOrder.Location = new System.Drawing.Point(3, 257);
            this.cbExtcanPlaceOrder.Name = "cbExtcanPlaceOrder";
            this.cbExtcanPlaceOrder.Size = new System.Drawing.Size(102, 17);
            this.cbExtcanPlaceOrder.TabIndex = 29;
            this.cbExtcanPlaceOrder.Text = "Can place order";
            this.cbExtcanPlaceOrder.UseVisualStyleBackColor = true;
            // 
            // cbExtPrintOnList
            // 
            this.cbExtPrintOnList.AutoSize = true;
            this.cbExtPrintOnList.Enabled = false;
            this.cbExtPrintOnList.Location = new System.Drawing.Point(3, 234);
            this.cbExtPrintOnList.Name = "cbExtPrintOnList";
            this.cbExtPrintOnList.Size = new System.Drawing.Size(79, 17);
            this.cbExtPrintOnList.TabIndex = 28;
            this.cbExtPrintOnList.Text = "Print on list";
            this.cbExtPrintOnList.UseVisualStyleBackColor = true;
            // 
            // cbExtUnavailable
            // 
            this.cbExtUnavailable.AutoSize = true;
            this.cbExtUnavailable.Enabled = false;
            this.cbExtUnavailable.Location = new System.Drawing.Point(3, 211);
            this.cbExtUnavailable.Name = "cbExtUnavailable";
            this.cbExtUnavailable.Size = new System.Drawing.Size(81, 17);
            this.cbExtUnavailable.TabIndex = 27;
            this.cbExtUnavailable.Text = "Unavailable";
            this.cbExtUnavailable.UseVisualStyleBackColor = true;
            // 
            // cbExtSpecial
            // 
            this.cbExtSpecial.AutoSize = true;
            this.cbExtSpecial.Enabled = false;
            this.cbExtSpecial.Location = new System.Drawing.Point(3, 188);
            this.cbExtSpecial.Name = "cbExtSpecial";
            this.cbExtSpecial.Size = new System.Drawing.Size(59, 17);
            this.cbExtSpecial.TabIndex = 26;
            this.cbExtSpecial.Text = "Special";
            this.cbExtSpecial.UseVisualStyleBackColor = true;
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(126, 19);
            this.toolStripButton2.Text = "Change supplier price";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // Construction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "Construction";
            this.Size = new System.Drawing.Size(790, 545);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.specialPanel.ResumeLayout(false);
            this.specialPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_wastage)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_residential)).EndInit();
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel1.PerformLayout();
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_commerical)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).EndInit();
            this.splitContainer5.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel1.PerformLayout();
            this.splitContainer6.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).EndInit();
            this.splitContainer6.ResumeLayout(false);
            this.toolStrip4.ResumeLayout(false);
            this.toolStrip4.PerformLayout();
            this.splitContainer7.Panel1.ResumeLayout(false);
            this.splitContainer7.Panel2.ResumeLayout(false);
            this.splitContainer7.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer7)).EndInit();
            this.splitContainer7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_extra_stock)).EndInit();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
