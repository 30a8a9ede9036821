/*
 * Lists one jobcard's stock lines to buy and lets the user mark, remove, re-price and order them.
 * pouplate refreshes everything: it loads or generates Order_Stock rows from the job lines,
 * soft-deletes rows whose job is gone, fills both lists, handles duplicates and adds split
 * remainder rows through populateLeftToOrder. To place an order, createReport, printHeadings and
 * printBody write an Excel sheet exported to PDF, which may be emailed through Outlook and is
 * stored as an Efile before rows are marked ordered. Dialogs call public setters that act on
 * selectedOrderStock or the selected row, so those must be set first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using RaldeVik.Cache;
using RaldeVik.Qservice;
using System.Diagnostics;
using System.Drawing.Printing;


namespace RaldeVik.Orders
{
    using Excel = Microsoft.Office.Interop.Excel;

    public partial class OrderStock : Form
    {
        /// <summary>
        /// Job lines of the jobcard, passed in by the caller. pouplate builds one Order_Stock per
        /// qualifying job from them, and setSentOrder and button1_Click set a job's completed flag
        /// when its row is ordered or un-ordered.
        /// </summary>
        ArrayList jobs = null;
        /// <summary>
        /// The row whose supplier, order_id, id, rubble count and truck size drive the report
        /// headings and body. It is reset to null at the start of button1_Click and btnPrint_Click
        /// and set before createReport or createReport2 runs, since printHeadings and printBody
        /// read it without a null check.
        /// </summary>
        RaldeVik.Qservice.Order_Stock globalOrder = null;
        /// <summary>
        /// The jobcard cast from the constructor argument. Its id filters every Order_Stock and
        /// Sand query, and its customer name, address and phone numbers are printed on the order
        /// sheets.
        /// </summary>
        RaldeVik.Qservice.Jobcard order = null;
        /// <summary>
        /// Owning window, used here only to append a timestamped comment when a rubble load is
        /// taken off an order.
        /// </summary>
        OrderWindow ow = null;
        /// <summary>
        /// Context menu for listView1. item_Click chooses its action from the clicked item's Index,
        /// so the order in which listView1_MouseClick adds items decides what each one does.
        /// </summary>
        ContextMenu menu = new ContextMenu();
        /// <summary>
        /// Truck size printed on the order sheet: printHeadings computes it from cbTruckSize or the
        /// row, and printBody writes it near the totals.
        /// </summary>
        public string truckSize = "";
        /// <summary>
        /// Target address for the Outlook mail. button1_Click clears it before each order and only
        /// builds a mail when setEmailAddress has filled it during the EmailOrderTo dialog.
        /// </summary>
        public string EmailAddressToSendTo = "";
        /// <summary>
        /// Supplier name chosen in cbSup; when non-empty it replaces globalOrder.supplier in the
        /// report heading. It is only replaced when a supplier is selected again, so a value set
        /// once stays for later reports.
        /// </summary>
        string GlobalSupplier = "";
        double builderTotal = 0;
        /// <summary>
        /// Row the open dialog acts on. setcartage, setExtraQuantity and setComments write into it,
        /// and printBody uses its comments when no checked row has any.
        /// </summary>
        Order_Stock selectedOrderStock = null;
        /// <summary>
        /// Sand record being printed; SandprintHeadings and SandprintBody read it, so
        /// btnInvoiceSand_Click sets it before SandcreateReport.
        /// </summary>
        Sand sandselecetd = null;

        /// <summary>
        /// Fills the supplier combo, casts the third argument to a Jobcard (an InvalidCastException
        /// on any other type) and loads the list through pouplate before the owner window and
        /// context menu are stored; pouplate uses neither, so that order is harmless.
        /// </summary>
        public OrderStock(OrderWindow ow, ArrayList jobs, object Jobcard)
        {
            InitializeComponent();
            // The designer creates the global truck size combo hidden; it is shown here so the
            // user can override the truck size printed on the next order.
            cbTruckSize.Visible = true;
            cbSup.Items.AddRange(RaldeVikCache.getCache().RaldeVikWrapper.getSuppliersCB());
            this.jobs = jobs;
            this.order = (RaldeVik.Qservice.Jobcard)Jobcard;
            pouplate(false);
            this.ow = ow;
            // Initial menu with the three fixed items; listView1_MouseClick clears and rebuilds it
            // on every right-click, adding rubble and quantity items per row.
            System.Windows.Forms.MenuItem item = new System.Windows.Forms.MenuItem("Set as Ordered");
            item.Click += new EventHandler(item_Click);
            this.menu.MenuItems.Add(item);
            item = new System.Windows.Forms.MenuItem("Set as Not Ordered");
            item.Click += new EventHandler(item_Click);
            this.menu.MenuItems.Add(item);
            item = new System.Windows.Forms.MenuItem("Remove/Un-remove");
            item.Click += new EventHandler(item_Click);
            this.menu.MenuItems.Add(item);

            // Employees without stock ordering rights get every top-level control disabled and the
            // form is asked to close, so no list action or button can run for them.
            if (RaldeVikCache.getCache().employee.can_order_stock == 0)
            {
                foreach (Control c in Controls)
                {
                    c.Enabled = false;
                }
                Close();
            }
        }

        /// <summary>
        /// Single handler for every context menu item. It works on the first selected row's
        /// Order_Stock, acts by the item's position, saves the row, then clears and reloads the
        /// list with pouplate(false), so a row just set as ordered disappears from the default
        /// view.
        /// </summary>
        void item_Click(object sender, EventArgs e)
        {
            if (this.listView1.SelectedItems.Count > 0)
            {
                RaldeVik.Qservice.Order_Stock os = (RaldeVik.Qservice.Order_Stock)this.listView1.SelectedItems[0].Tag;
                System.Windows.Forms.MenuItem clickedItem = (System.Windows.Forms.MenuItem)sender;

                // Positions match the adds in listView1_MouseClick: 0 Set as Ordered, 1 Set as Not
                // Ordered, 2 Remove/Un-remove, 3 the rubble price or quantity change item, 4 Minus
                // one load, which only rubble rows get.
                switch (clickedItem.Index)
                {
                    // A row flagged for removal cannot become ordered. Otherwise ordered is set
                    // and setSentOrder marks each job listed in the row's jobs string as
                    // completed, so the job no longer produces a new row in pouplate.
                    case 0:
                        if (os.remove_from_stock_to_order == 1)
                        {
                            MessageBox.Show("cannot set as ordered. Item is set to be removed");
                            return;
                        }
                        os.ordered = 1;
                        setSentOrder(os, 1);
                        RaldeVikCache.getCache().connect.save(os);
                        break;
                    // Reverses case 0: the row and its listed jobs go back to not ordered and not
                    // completed, so the row shows again in the default view.
                    case 1:
                        os.ordered = 0;
                        setSentOrder(os, 0);
                        RaldeVikCache.getCache().connect.save(os);
                        break;

                    // Toggles the remove flag, but only after the RemovePassword dialog returns
                    // OK; any other result changes nothing. Rows already ordered are refused, and
                    // a row flagged YES in the Remove column is kept out of printBody's supplier
                    // query and the duplicate check.
                    case 2:

                        if (os.ordered == 1) { MessageBox.Show("You cannot remove a stock order if it has been ordered"); return; }
                        RemovePassword r = new RemovePassword();
                        DialogResult res = r.ShowDialog();
                        if (res == DialogResult.OK)
                        {
                            if (os.remove_from_stock_to_order == 0)
                            {
                                if (os.remove_from_stock_to_order == 0)
                                {
                                    os.remove_from_stock_to_order = 1;
                                    RaldeVikCache.getCache().connect.save(os);
                                }
                            }
                            else
                            {
                                if (os.remove_from_stock_to_order == 1)
                                {
                                    os.remove_from_stock_to_order = 0;
                                    RaldeVikCache.getCache().connect.save(os);
                                }
                            }
                        }


                        break;

                    // The row is stored in selectedOrderStock first because the dialogs opened
                    // here call back into this form's setters, which act on it.
                    case 3:
                        selectedOrderStock = os;

                        StockWrapper sw = (StockWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Stock[os.stock_id];
                        RaldeVik.Qservice.stock_as_is sai = (RaldeVik.Qservice.stock_as_is)RaldeVikCache.getCache().RaldeVikWrapper.returnstockasis(sw.stock);


                        SupplierWrapper sup = (SupplierWrapper)RaldeVikCache.getCache().RaldeVikWrapper.suppliers[sw.stock.supplier];

                        // Rubble stock opens SetRubblePerLoad, whose value reaches
                        // setTheRubblePrice. Other stock with a supplier id above zero opens
                        // ChangeExtraQuantity for users allowed to edit extras; stock whose
                        // supplier id is zero or less opens BrickPriceChange seeded with the
                        // stock's pricing and the row quantity.
                        if (sai != null)
                        {
                            if (sai.rubble == 1)
                            {
                                SetRubblePerLoad s = new SetRubblePerLoad(this);
                                s.ShowDialog();
                            }
                            else
                            {
                                if (sup != null)
                                {
                                    if (sup.supplier.supplier_id > 0)
                                    {
                                        if (RaldeVikCache.getCache().employee.can_edit_extra == 1)
                                        {
                                            ChangeExtraQuantity eq = new ChangeExtraQuantity(this, os);
                                            eq.ShowDialog();
                                        }
                                    }
                                    else
                                    {
                                        BrickPriceChange b = new BrickPriceChange(sai.brick_price_type == "Per 1000 bricks", sai.bricks_per_square_metre, sai.price_per_1000_bricks, sai.bricks_in_pallet, sai.rands_brick, os.quantity, this);
                                        b.ShowDialog();
                                    }
                                }
                            }
                        }
                        break;

                    // Takes one rubble load off the row, e.g. rubble_order 3 becomes 2, which
                    // raises the Left To Order column by one. At zero it refuses, so the count
                    // cannot go negative, and each decrement is logged as a timestamped comment
                    // with the employee name on the owner window.
                    case 4:
                        if (os.rubble_order != 0)
                        {
                            os.rubble_order -= 1;
                            RaldeVikCache.getCache().connect.save(os);
                            ow.addCommentFromRubble(DateTime.Now.ToString("yyyy-MM-dd HH:mm") + " - (" + RaldeVikCache.getCache().employee.employee_name + " ) :  Removed one load of rubble from order \n");
                        }
                        else
                            MessageBox.Show("Cannot make loads negative");

                        break;
                }
                // Every action rebuilds the list, so the row Tag objects are replaced by freshly
                // loaded ones.
                this.listView1.Items.Clear();
                pouplate(false);
            }

        }

        /// <summary>
        /// Stores an extra supplier's name, email, price and quantity on the selected row and saves
        /// it. Both branches write the same five fields; isthousand only ends up in
        /// is_new_per_thousand, which the report bodies read when choosing the stock name. Needs a
        /// selected row, since SelectedItems[0] throws when none is selected. A non-zero
        /// extra_new_quantity later drives the Left To Order column and populateLeftToOrder's split
        /// row.
        /// </summary>
        public void setNewExtraInfo(string name, string email, double price,double quantity, int isthousand)
        {
            RaldeVik.Qservice.Order_Stock os = (RaldeVik.Qservice.Order_Stock)this.listView1.SelectedItems[0].Tag;

            if (os != null)
            {
                if(isthousand == 0)
                {
                    os.extra_new_quantity = quantity;
                    os.extra_new_price = price;
                    os.new_email = email;
                    os.new_name = name;
                    os.is_new_per_thousand = isthousand;
                }
                else
                {
                    os.extra_new_quantity = quantity;
                    os.extra_new_price = price;
                    os.new_email = email;
                    os.new_name = name;
                    os.is_new_per_thousand = isthousand;
                }
                             
                RaldeVikCache.getCache().connect.save(os);
            }
        }

        /// <summary>
        /// Sets completed to status on every job in this form's jobs whose id appears in the row's
        /// jobs string, saving each changed job. A row with no matching job changes nothing.
        /// </summary>
        public void setSentOrder(Object or, int status)
        {
            RaldeVik.Qservice.Order_Stock os = (RaldeVik.Qservice.Order_Stock)or;

            foreach (RaldeVik.Qservice.Jobs jb in jobs)
            {


                // jobs is a ';'-separated id list such as "12;", which splits into "12" and an
                // empty token; tokens that fail to parse leave tokenID at 0 and are skipped by the
                // > 0 test.
                string jobids = os.jobs;
                string[] tokens = jobids.Split(';');

                foreach (string s in tokens)
                {
                    Int32 tokenID = 0;
                    Int32.TryParse(s, out tokenID);

                    if (tokenID > 0)
                    {
                        if (jb.id == tokenID)
                        {
                            jb.completed = status;

                            RaldeVikCache.getCache().connect.save(jb);
                        }


                    }
                }
            }


        }

        /// <summary>
        /// Rebuilds listView1 and listView2 from the database. With overide false it shows rows not
        /// yet ordered; with true it loads all rows and lists only the ordered ones. When the
        /// jobcard has no rows at all they are generated from the jobs, jobs still without a row
        /// get one, rows whose job is gone are soft-deleted, duplicates are removed or warned
        /// about, and split remainder rows are appended.
        /// </summary>
        public void pouplate(bool overide)
        {
            this.listView1.Items.Clear();
            ArrayList globalList = new ArrayList();
            RaldeVik.Qservice.Order_Stock os = null;

            ArrayList ret = new ArrayList();
            // The default query excludes ordered rows; the override query keeps them so the
            // ordered view can list them.
            if (!overide)
                ret = RaldeVikCache.getCache().connect.retrieveAll(new RaldeVik.Qservice.Order_Stock(), "WHERE deleted = 'no' AND ordered = 0 AND order_id = " + order.id.ToString() + " order by supplier ASC");
            else
                ret = RaldeVikCache.getCache().connect.retrieveAll(new RaldeVik.Qservice.Order_Stock(), "WHERE deleted = 'no' AND order_id = " + order.id.ToString() + " order by supplier ASC");

            // True only when the jobcard has no non-deleted Order_Stock row of any ordered state.
            // It controls both the full generation below and whether duplicates found later may be
            // deleted automatically.
            bool isEmpty = false;
            if (ret.Count == 0)
            {

                ArrayList ret2 = RaldeVikCache.getCache().connect.retrieveAll(new RaldeVik.Qservice.Order_Stock(), "WHERE deleted = 'no' AND order_id = " + order.id.ToString() + " order by supplier ASC");
                if (ret2.Count == 0)
                    isEmpty = true;
            }



            // First-time generation. A job yields a row only when it has no petrol amount, is not
            // completed and has an id (or overide is set), its stock is cached, is neither cartage
            // nor cartage stock, is not profit-only, and its supplier is cached.
            if (ret.Count == 0 && isEmpty)
            {
                ArrayList stocksToOrder = new ArrayList();
                foreach (RaldeVik.Qservice.Jobs j in jobs)
                {


                    if (j.petrol_amount == 0)
                    {
                        if ((j.completed == 0 && j.id != 0) || overide)
                        {
                            StockWrapper sw = (StockWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Stock[j.stock];
                            if (sw != null)
                            {
                                if (sw.stock.is_cartage == 0 && sw.stock.cartage_stock == 0)
                                {
                                    SupplierWrapper sup = (SupplierWrapper)RaldeVikCache.getCache().RaldeVikWrapper.suppliers[sw.stock.supplier];



                                    if (sw.stock.profit_only == 0)
                                    {
                                        if (sup != null)
                                        {
                                            os = new RaldeVik.Qservice.Order_Stock();
                                            stocksToOrder = new ArrayList();
                                            stocksToOrder.Add(j);

                                            // Wastage is ordered too: 20 m2 plus 2 m2 wastage
                                            // gives an order quantity of 22.
                                            os.quantity = j.quantity + j.wastage_quantity;
                                            // Stock type 1 uses the special price when either
                                            // special flag is set, otherwise rands_brick.
                                            if (j.stock_type == 1)
                                                os.stock_price = sw.stock.brick_only_special == 1 || sw.stock.special == 1 ? sw.stock.brick_special_price : sw.stock.rands_brick;
                                            else
                                            {
                                                // When rands_brick is positive and equals
                                                // price_at_0, commission, labour and profit are
                                                // taken off to get the supplier cost: 100 - 5 - 20 -
                                                // 15 = 60. A negative result, e.g. 100 - 5 - 90 - 15
                                                // = -10, falls back to 100.
                                                double m = sw.stock.rands_brick;
                                                if (sw.stock.rands_brick > 0 && sw.stock.rands_brick == sw.stock.price_at_0)
                                                    os.stock_price = m - sw.stock.extra_commission - sw.stock.rands_labour - sw.stock.profit;
                                                else
                                                    os.stock_price = m;


                                                if (os.stock_price < 0)
                                                    os.stock_price = m;
                                            }

                                            // The line price is quantity times a unit price: for
                                            // type 1 the special price or the job's sold_at, for
                                            // other types the stock price above, e.g. 22 × 60 =
                                            // 1320.
                                            if (j.stock_type == 1)
                                                os.price = os.quantity * (sw.stock.brick_only_special == 1 || sw.stock.special == 1 ? sw.stock.brick_special_price : j.sold_at);

                                            else
                                                os.price = os.quantity * os.stock_price;

                                            // New rows start with no extra override, so the Price
                                            // column shows price and Left To Order shows 0.
                                            os.extra_new_price = 0;
                                            os.extra_new_quantity = 0;

                                            os.supplier = sup.supplier.supplier_name;
                                            os.stock_id = sw.stock.id;
                                            os.emailadress = sup.supplier.email;
                                            // The job id plus ';' is appended so setSentOrder and
                                            // button1_Click can match the row back to its job.
                                            os.jobs = os.jobs + j.id.ToString() + ";";
                                            os.order_id = order.id;
                                            os.rubble_order = 0;
                                            os.job_id = j.id;
                                            os.deleted = "no";
                                            os.stockName = j.stock_code;
                                            os.comments = "";
                                            // is_rubble copies the stock's rubble flag;
                                            // button1_Click uses it to hold back rubble rows until
                                            // all loads are counted.
                                            if (sw.stock.rubble == 1)
                                                os.is_rubble = 1;
                                            else
                                                os.is_rubble = 0;




                                            // A row with a zero price is not saved or listed.
                                            if (os.price > 0 || sw.stock.cartage_stock == 1)
                                            {
                                                if (j.id > 0)
                                                {
                                                    // The job is re-read from the database; a row is
                                                    // created only when the job has an id and is not
                                                    // soft-deleted there, whatever the in-memory job
                                                    // says.
                                                    ArrayList jobdeleted = RaldeVikCache.getCache().connect.retrieveAll(new RaldeVik.Qservice.Jobs(), "WHERE deleted != 'no' AND id = " + j.id.ToString());
                                                    if (jobdeleted.Count == 0)
                                                    {
                                                        // The saved object's id is copied back so the row
                                                        // carries its database id when it is listed,
                                                        // re-saved and matched by id in button1_Click.
                                                        Order_Stock oss = (Order_Stock)RaldeVikCache.getCache().connect.save(os);
                                                        os.id = oss.id;
                                                        globalList.Add(os);

                                                        // Null name, email and truck size strings are set to
                                                        // empty before the second save.
                                                        if (order.id > 0)
                                                        {

                                                            if (os.new_name == null)
                                                                os.new_name = "";
                                                            if (os.new_email == null)
                                                                os.new_email = "";
                                                            if (os.truck_size == null)
                                                                os.truck_size = "";

                                                            RaldeVikCache.getCache().connect.save(os);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Each generated row is saved once more with deleted "no" and a non-null truck
                // size before being listed.
                foreach (Order_Stock o in globalList)
                {
                    o.deleted = "no";
                    if (o.truck_size == null)
                        o.truck_size = "";
                        Order_Stock or = (Order_Stock)RaldeVikCache.getCache().connect.save(o);
                        o.id = or.id;
                }
            }
            else
                globalList = ret;

            // Runs only when the row count differs from the job count. Each job with no row whose
            // job_id matches it is collected, e.g. 5 jobs and 4 rows puts the one unmatched job in
            // checkList; equal counts skip the check entirely.
            ArrayList checkList = new ArrayList();
            if (globalList.Count != jobs.Count)
            {
                foreach (RaldeVik.Qservice.Jobs j in jobs)
                {
                    bool inList = false;
                    foreach (Order_Stock o in globalList)
                    {
                        if (o.job_id == j.id)
                        {
                            inList = true;
                            break;
                        }
                    }

                    if (!inList)
                    {
                        checkList.Add(j);
                    }
                }
            }



            // Second generation path for jobs that still have no row, used even when rows already
            // exist.
            if (checkList.Count > 0)
            {
                ArrayList stocksToOrder = new ArrayList();
                foreach (RaldeVik.Qservice.Jobs j in checkList)
                {

                    StockWrapper wp = (StockWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Stock[j.stock];
                    bool canCont = false;
                    if (wp != null)
                    {
                        
                        // Stock type 2 jobs are skipped when their stock is cartage or cartage
                        // stock, or when the job is soft-deleted.
                        if (j.stock_type == 2)
                        {
                            if (wp.stock.cartage_stock == 1 || wp.stock.is_cartage == 1 || j.deleted != "no")
                            {
                                canCont = true;
                            }
                        }
                    }



                    // The remaining filters and prices match first-time generation: no petrol
                    // amount, not completed with an id (or overide), cached stock and supplier,
                    // not profit-only.
                    if (j.petrol_amount == 0 && !canCont)
                    {

                        if ((j.completed == 0 && j.id != 0) || overide)
                        {
                            StockWrapper sw = (StockWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Stock[j.stock];
                            if (sw != null)
                            {
                                SupplierWrapper sup = (SupplierWrapper)RaldeVikCache.getCache().RaldeVikWrapper.suppliers[sw.stock.supplier];
                                if (sup != null)
                                {
                                    if (sw.stock.profit_only == 0)
                                    {
                                        os = new RaldeVik.Qservice.Order_Stock();
                                        stocksToOrder = new ArrayList();
                                        stocksToOrder.Add(j);

                                        // Same quantity and unit price rules as in first-time
                                        // generation: quantity plus wastage, special or
                                        // rands_brick for type 1, net cost or rands_brick
                                        // otherwise.
                                        os.quantity = j.quantity + j.wastage_quantity;
                                        if (j.stock_type == 1)
                                            os.stock_price = sw.stock.special == 1 || sw.stock.brick_only_special == 1 ? sw.stock.brick_special_price : sw.stock.rands_brick;
                                        else
                                        {
                                            if (sw.stock.rands_brick > 0 && sw.stock.rands_brick == sw.stock.price_at_0)
                                                os.stock_price = sw.stock.rands_brick - sw.stock.extra_commission - sw.stock.rands_labour - sw.stock.profit;
                                            else
                                                os.stock_price = sw.stock.rands_brick;

                                            if (os.stock_price < 0)
                                                os.stock_price = sw.stock.rands_brick;
                                        }

                                        if (j.stock_type == 1)
                                            os.price = os.quantity * (sw.stock.special == 1 || sw.stock.brick_only_special == 1 ? sw.stock.brick_special_price : j.sold_at);
                                        else
                                            os.price = os.quantity * os.stock_price;
                                        os.supplier = sup.supplier.supplier_name;
                                        os.stock_id = sw.stock.id;
                                        os.emailadress = sup.supplier.email;
                                        os.jobs = os.jobs + j.id.ToString() + ";";
                                        os.order_id = order.id;
                                        os.comments = "";
                                        os.job_id = j.id;
                                        os.rubble_order = 0;
                                        os.deleted = "no";
                                        os.stockName = j.stock_code;

                                        os.new_email = (os.new_email != "" || os.new_email != null) ? os.new_email : "";
                                        os.new_name = (os.new_name != "" || os.new_name != null) ? os.new_name : "";

                                        if (sw.stock.rubble == 1)
                                            os.is_rubble = 1;
                                        else
                                            os.is_rubble = 0;

                                        ArrayList jj = RaldeVikCache.getCache().connect.retrieveAll(new Order_Stock(), "WHERE job_id = " + os.job_id.ToString());
                                        if (jj.Count == 1)
                                        {
                                            Order_Stock sto = (Order_Stock)jj[0];
                                            os.new_name = (os.new_name != null) ? os.new_name : "";
                                            os.new_email = (os.new_email != null) ? os.new_email : "";

                                            os.extra_new_price = os.extra_new_price;
                                            os.extra_new_quantity = os.extra_new_quantity;
                                        }

                                        // Saved when the price is positive or the stock is neither
                                        // cartage nor cartage stock, so only zero-priced cartage
                                        // rows are dropped here.
                                        if (os.price > 0 || (sw.stock.cartage_stock != 1 && sw.stock.is_cartage != 1))
                                        {
                                            Order_Stock o2 = (Order_Stock)RaldeVikCache.getCache().connect.save(os);
                                            os.id = o2.id;
                                            globalList.Add(os);

                                            ArrayList jjj = RaldeVikCache.getCache().connect.retrieveAll(new Order_Stock(), "WHERE job_id = " + os.job_id.ToString());
                                            if (jjj.Count == 0 || os.id > 0)
                                            {
                                                if (order.id > 0)
                                                {

                                                    if (os.new_name == null)
                                                        os.new_name = "";
                                                    if (os.new_email == null)
                                                        os.new_email = "";
                                                    if (os.truck_size == null)
                                                        os.truck_size = "";

                                                    RaldeVikCache.getCache().connect.save(os);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            
                // Final pass over every collected row: its job is re-read by id, and rows that are
                // not soft-deleted here become list items.
                foreach (Order_Stock o in globalList)
                {
                    ArrayList jobRows = RaldeVikCache.getCache().connect.retrieveAll(new Jobs(), "WHERE `id` = " + o.job_id.ToString());
                    bool isDeleted = false;

                    // A job flagged fu turns the row tomato, matching the FU To be ordered legend
                    // on the form.
                    bool isFU = false;
                    foreach (RaldeVik.Qservice.Jobs j in jobRows)
                    {
                        if (j.fu == 1)
                            isFU = true;
                        if (j.id == o.job_id)
                        {
                            // A soft-deleted job soft-deletes its row. deleted then holds the
                            // current time instead of "no", which keeps the row out of every
                            // deleted = 'no' query.
                            if (j.deleted != "no")
                            {
                                o.deleted = DateTime.Now.ToString();                             
                                RaldeVikCache.getCache().connect.save(o);
                                isDeleted = true;
                            }

                            // A job whose order flag is zero also soft-deletes its row the same
                            // way.
                            if (j.order == 0)
                            {
                                o.deleted = DateTime.Now.ToString();                               
                                RaldeVikCache.getCache().connect.save(o);
                                isDeleted = true;
                            }
                        }
                    }

                    // Rows with no job id are soft-deleted too, since nothing links them to a job.
                    if (o.job_id == 0)
                    {
                        o.deleted = DateTime.Now.ToString();                      
                        RaldeVikCache.getCache().connect.save(o);
                        isDeleted = true;
                    }

                    if (!isDeleted)
                    {

                        // Sub-items are added in the designer's column order (Remove, Supplier,
                        // Quantity, Price, R Per SQM, Cartage, Ordered, Truck Size, Left To
                        // Order); setcartage, setExtraQuantity, setTheRubblePrice and comboBox1
                        // write back by these indexes.
                        ListViewItem item = new ListViewItem(o.remove_from_stock_to_order == 1 ? "YES" : "--");
                        StockWrapper sw = (StockWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Stock[o.stock_id];

                        // With an extra price set and a non-empty new name, the supplier column
                        // shows the new name with the original supplier and stock name in
                        // brackets.
                        if (o.extra_new_price == 0)
                        {
                            item.SubItems.Add(o.supplier + o.stockName);
                        }
                        else
                        {
                            item.SubItems.Add(o.new_name != "" ? o.new_name + " (" + o.supplier + o.stockName + ")" : o.supplier + o.stockName);
                        }

                        double amNum = 0;
                        bool isrubble = false;
                        // Stock missing from the cache gets no quantity sub-item, which leaves
                        // every later sub-item one column left.
                        if (sw != null)
                        {
                            // Per-1000 stock shows bricks over area, e.g. 10 m2 at 50 bricks per
                            // m2 shows 500/10m2, using the extra quantity when one is set; both
                            // numbers are formatted with returnPriceInRands.
                            if (sw.stock.brick_price_type == "Per 1000 bricks")
                            {
                                if (o.extra_new_quantity > 0)
                                    amNum = o.extra_new_quantity * sw.stock.bricks_per_square_metre;
                                else
                                    amNum = o.quantity * sw.stock.bricks_per_square_metre;

                                item.SubItems.Add(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(amNum.ToString()) + "/" + (o.extra_new_quantity > 0 ? RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(o.extra_new_quantity.ToString()) : RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(o.quantity.ToString())) + "m2");
                            }
                            else
                            {
                                // Other stock shows the extra quantity when an extra price is set,
                                // else the order quantity; rubble shows loads ordered over loads,
                                // e.g. 1/3.
                                if (sw.stock.rubble == 0)
                                    item.SubItems.Add(o.extra_new_price > 0 ? o.extra_new_quantity.ToString() : RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(o.quantity.ToString()));
                                else
                                {
                                    isrubble = true;
                                    item.SubItems.Add(o.rubble_order.ToString() + "/" + RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(o.quantity.ToString()));
                                }
                            }
                        }


                        // The Price column prefers the extra price when it is non-zero.
                        item.SubItems.Add(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(o.extra_new_price != 0 ? o.extra_new_price.ToString() : o.price.ToString()));
                        // R Per SQM is price divided by quantity, e.g. 1320 / 22 = 60, followed by
                        // " | " and the extra unit price when an extra quantity is set. A zero
                        // quantity gives Infinity or NaN text, since this is double division.
                        string add = o.extra_new_quantity > 0 ? " | " + RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((o.extra_new_price / o.extra_new_quantity).ToString()).ToString() : "";
                        item.SubItems.Add((o.price / o.quantity).ToString() + add);
                        string isor = o.ordered == 0 ? "NO" : "YES";
                        item.SubItems.Add(o.cartage.ToString());
                        item.SubItems.Add(isor);
                        item.SubItems.Add(o.truck_size);
                        // Split remainder rows (is_ghost holds their source row's id) are yellow;
                        // fu rows are set to tomato afterwards, so tomato wins when both apply.
                        if (o.is_ghost > 0)
                            item.BackColor = Color.Yellow;
                        if (isFU)
                            item.BackColor = Color.Tomato;

                        // Left To Order: order quantity minus extra quantity rounded to two
                        // places, e.g. 22 - 10 = 12, or 0 with no extra; for rubble, loads minus
                        // loads ordered, e.g. 3 - 1 = 2.
                        if (!isrubble)
                            item.SubItems.Add(o.extra_new_quantity > 0 ? Math.Round(o.quantity - o.extra_new_quantity, 2).ToString() : "0");
                        else
                            item.SubItems.Add((o.quantity - o.rubble_order).ToString());

                        // The Tag is the Order_Stock object every handler and setter reads back
                        // from the selection or checked items.
                        item.Tag = o;

                        // The override view lists only ordered rows; the default view lists all,
                        // since its query already excluded ordered rows.
                        if (overide && o.ordered != 0)
                            this.listView1.Items.Add(item);
                        else if(!overide)
                              this.listView1.Items.Add(item);

                        // Only listed rows get their bought_price synchronised.
                        checkPrice(o);

                    }
                }
         

            // Loads the jobcard's non-deleted sand orders; the supplier column stays blank when
            // the supplier is not cached, and the total is price per load times loads, e.g. 450 ×
            // 3 = 1350.
            ArrayList sand = RaldeVikCache.getCache().connect.retrieveAll(new Sand(), "WHERE deleted = 'no' AND jobcard = " + order.id.ToString());
            this.listView2.Items.Clear();
            if (sand.Count > 0)
            {
                foreach (Sand s in sand)
                {
                    ListViewItem l = new ListViewItem(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(s.price.ToString()));
                    string supp = "";
                    SupplierWrapper sup = (SupplierWrapper)RaldeVikCache.getCache().RaldeVikWrapper.suppliers[s.supplier];
                    if (sup != null)
                        supp = sup.supplier.supplier_name;

                    l.SubItems.Add(supp);
                    l.SubItems.Add(s.load.ToString());
                    l.SubItems.Add(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((s.price * s.load).ToString()));
                    l.SubItems.Add(s.printed == 1 ? "Yes" : "No");
                    l.Tag = s;
                    listView2.Items.Add(l);
                }
            }

            // For each job, more than one active row that is not a split remainder and not flagged
            // for removal counts as a duplicate.
            bool hasDups = false;
            foreach (RaldeVik.Qservice.Jobs j in jobs) {

                ArrayList dups = new ArrayList();
                ArrayList dupsret = RaldeVikCache.getCache().connect.retrieveAll(new Order_Stock(), "WHERE deleted = 'no' AND order_id = " + order.id.ToString() + " AND is_ghost = 0 AND remove_from_stock_to_order = 0 AND job_id = " + j.id.ToString());
                if (dupsret.Count > 1)
                {
                    hasDups = true;
                    foreach (Order_Stock dup in dupsret)
                    {
                        dups.Add(dup);
                       
                    }     
                }

                int i = 0;
                foreach (Order_Stock dup in dups) {

                    // Only when rows were generated in this call does it delete: every duplicate
                    // but the last gets a timestamp in deleted, e.g. three rows lose the first
                    // two. Otherwise nothing is deleted here.
                    if (isEmpty)
                    {
                        if ((i + 1) < dups.Count)
                        {
                            dup.deleted = DateTime.Now.ToString();
                            RaldeVikCache.getCache().connect.save(dup);
                        }
                        else
                        {
                            break;
                        }
                        i++;
                    }
                    else if(!isEmpty)
                    {
                        break;
                    }
                }
            }

            // The reload finds the row kept for each job, so its isEmpty is false and it only
            // warns. This call and the inner one both run populateLeftToOrder; once a split row is
            // linked through ghost_created, the second run skips its source.
            if(hasDups && isEmpty){
                MessageBox.Show("Duplicate Stock orders were detected and removed");
                this.listView1.Items.Clear();
                pouplate(overide);
            }
            else if (hasDups && !isEmpty) {
                MessageBox.Show("DUPLICATE STOCK TO ORDER DETECTED\nPLEASE REVIEW", "WARNING", MessageBoxButtons.OK, MessageBoxIcon.Hand); 
            }


            // Split remainder rows are appended after the main rows, so they show in both views.
            populateLeftToOrder();

        }

        /// <summary>
        /// The Ordered button: lists only ordered rows and turns off check boxes, so ordering in
        /// this view uses the selected row alone; button2_Click restores the default view.
        /// </summary>
        private void btnOverride_Click(object sender, EventArgs e)
        {
            this.listView1.Items.Clear();
            this.listView1.CheckBoxes = false;
            pouplate(true);
        }

        /// <summary>
        /// Copies the effective price, the extra price when positive else the line price, into
        /// bought_price and saves only when it changed and the row has an id; e.g. price 1320 with
        /// extra price 600 stores 600.
        /// </summary>
        public  void checkPrice(Object obj)
        {
            RaldeVik.Qservice.Order_Stock os = (RaldeVik.Qservice.Order_Stock)obj;

            if (os != null)
            {
                if (os.id > 0)
                {
                    double quantity = os.extra_new_quantity > 0 ? os.extra_new_quantity : os.quantity;
                    double pricee = os.extra_new_price > 0 ? os.extra_new_price : os.price;

                    if (os.bought_price != pricee)
                    {
                        os.bought_price = pricee;
                        RaldeVikCache.getCache().connect.save(os);
                    }

                }
            }

        }

        /// <summary>
        /// Doubles backslashes and single quotes so a supplier name can sit inside a single-quoted
        /// SQL literal, e.g. O'Neill becomes O''Neill; null passes through as null.
        /// </summary>
        string escapeSqlValue(string value)
        {
            if (value == null)
                return null;
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Returns null when the stock id is not in the cache, so callers must check before using
        /// the result.
        /// </summary>
        private RaldeVik.Qservice.stock_as_is stockAsIsFor(RaldeVik.Qservice.Order_Stock os)
        {
            StockWrapper sw = (StockWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Stock[os.stock_id];
            return sw != null ? (RaldeVik.Qservice.stock_as_is)RaldeVikCache.getCache().RaldeVikWrapper.returnstockasis(sw.stock) : null;
        }

        /// <summary>
        /// Place order: the row comes from the selection or, failing that, the first checked item.
        /// createReport writes and opens the PDF, then a choice dialog decides: Cancel reloads and
        /// stops, OK also emails, any other result skips the mail. The PDF is stored as an Efile
        /// and the rows are marked ordered with their jobs completed.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {

            // Cleared so no supplier row or address from an earlier run carries into this order.
            globalOrder = null;
            this.EmailAddressToSendTo = "";
            if (this.listView1.SelectedItems.Count > 0 || this.listView1.CheckedItems.Count > 0)
            {
                RaldeVik.Qservice.Order_Stock os = null;
                // SelectedItems[0] throws when nothing is selected; the catch falls back to the
                // first checked item.
                try
                {
                    os = (RaldeVik.Qservice.Order_Stock)this.listView1.SelectedItems[0].Tag;
                }
                catch
                {
                    os = (RaldeVik.Qservice.Order_Stock)this.listView1.CheckedItems[0].Tag;
                }

                if (os != null)
                {
                    globalOrder = os;
                    selectedOrderStock = os;

                    

                        try
                        {
                            
                            // Must run first: it writes the PDF at the same lastOrder path that
                            // loc builds, which is attached and read below. A failure before
                            // export reaches the catch at the end and nothing is marked ordered.
                            createReport();
                            CustomMessageBox c = new CustomMessageBox();
                            DialogResult d = c.ShowDialog();

                            // Cancel leaves every row unordered and refreshes the list and
                            // supplier combo, which EmailOrderTo may have changed.
                            if (d.Equals(DialogResult.Cancel))
                            {

                                this.listView1.Items.Clear();
                                pouplate(false);
                                this.cbSup.Items.Clear();
                                cbSup.Items.AddRange(RaldeVikCache.getCache().RaldeVikWrapper.getSuppliersCB());

                                return;
                            }

                            string loc = RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + @"lastOrder\Order" + os.id.ToString() + ".pdf";

                            if (d.Equals(DialogResult.OK))
                            {

                                // EmailOrderTo gets this form; unless setEmailAddress is called
                                // while it is open, the address stays empty and the method stops
                                // before any Efile is stored or row marked.
                                EmailOrderTo eo = new EmailOrderTo(this, os);
                                eo.ShowDialog();

                                cbSup.Items.Clear();
                                cbSup.Items.AddRange(RaldeVikCache.getCache().RaldeVikWrapper.getSuppliersCB());

                                if (EmailAddressToSendTo == "")
                                {
                                    MessageBox.Show("Email cannot be blank");
                                    return;
                                }
                                // Opens a new Outlook mail with the PDF attached and shows it
                                // without blocking; the user sends it.
                                var outlookApp = new Microsoft.Office.Interop.Outlook.Application();
                                Microsoft.Office.Interop.Outlook.MailItem message = (Microsoft.Office.Interop.Outlook.MailItem)outlookApp.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);
                                message.To = EmailAddressToSendTo;
                                message.Subject = "Order for AltaZa";
                                message.HTMLBody = "Please find attatched Order form";
                                message.Attachments.Add(loc);
                                message.Display(false);

                            }


                            // The PDF bytes are stored against the jobcard with type 4 and the row
                            // id in the file name.
                            RaldeVik.Qservice.Efile file = new RaldeVik.Qservice.Efile();
                            file.jobcard = order.id;
                            file.file_name = "STOCK ORDER: " + os.id.ToString();
                            file.type = 4;
                            file.extension = "pdf";
                            file.date = DateTime.Now.ToString("yyyy-MM-dd");
                            file.file = File.ReadAllBytes(loc);
                            RaldeVikCache.getCache().connect.save(file);

                            if (d.Equals(DialogResult.OK))
                            {
                                MessageBox.Show("sent");
                            }



                            ArrayList rt = RaldeVikCache.getCache().connect.retrieveAll(new Order_Stock(), "WHERE supplier = '" + escapeSqlValue(globalOrder.supplier) + "' AND deleted = 'no' AND order_id = " + globalOrder.order_id.ToString() + " order by supplier ASC");

                            // Rows to mark: every checked row when any are checked, else only the
                            // selected row.
                            if (listView1.CheckedItems.Count > 0)
                            {
                                rt = new ArrayList();
                                foreach (ListViewItem lv in this.listView1.Items)
                                {
                                    if (lv.Checked)
                                    {
                                        Order_Stock os1 = (Order_Stock)lv.Tag;
                                        rt.Add(os1);
                                    }
                                }
                            }
                            else
                            {
                                rt = new ArrayList();
                                Order_Stock os1 =(Order_Stock)this.listView1.SelectedItems[0].Tag;
                                rt.Add(os1);
                            }

                            // A row is marked only when one of its job ids matches a job in this
                            // form's jobs and its list item is found by id (among checked items
                            // when any are checked); the item is removed, the row set ordered and
                            // the job completed, each saved.
                            foreach (Order_Stock o in rt)
                            {
                                foreach (RaldeVik.Qservice.Jobs j in jobs)
                                {
                                    string jobids = o.jobs;
                                    string[] tokens = jobids.Split(';');

                                    foreach (string s in tokens)
                                    {
                                        Int32 tokenID = 0;
                                        Int32.TryParse(s, out tokenID);

                                        if (tokenID > 0)
                                        {
                                            if (j.id == tokenID)
                                            {
                                                foreach (ListViewItem l in this.listView1.Items)
                                                {
                                                    Order_Stock os1 = (Order_Stock)l.Tag;

                                                    if (listView1.CheckedItems.Count > 0)
                                                    {
                                                        if (l.Checked)
                                                        {

                                                            if (os1.id == o.id)
                                                            {
                                                                // A rubble row is marked only once its rubble_order
                                                                // equals its quantity, e.g. 3 of 3 loads; 2 of 3
                                                                // breaks out and leaves it listed and unordered.
                                                                if (os1.is_rubble == 1)
                                                                {
                                                                    if (os1.rubble_order != os1.quantity)
                                                                    {
                                                                        break;
                                                                    }
                                                                }

                                                                j.completed = 1;
                                                                this.listView1.Items.Remove(l);
                                                                o.ordered = 1;
                                                                RaldeVikCache.getCache().connect.save(o);
                                                                RaldeVikCache.getCache().connect.save(j);
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (os1.id == o.id)
                                                        {
                                                            if (os1.is_rubble == 1)
                                                            {
                                                                if (os1.rubble_order != os1.quantity)
                                                                {
                                                                    break;
                                                                }
                                                            }
                                                            this.listView1.Items.Remove(l);
                                                            o.ordered = 1;
                                                            RaldeVikCache.getCache().connect.save(o);
                                                            j.completed = 1;
                                                            RaldeVikCache.getCache().connect.save(j);
                                                        }
                                                    }



                                                }
                                            }

                                        }
                                    }
                                }


                            }

                        }
                        catch
                        {
                            // Any exception inside, from Excel, Outlook, the file read or a save,
                            // ends in this message; rows marked before it stay marked.
                            MessageBox.Show("Failed\n\nPlease check supplier email address if trying to email");
                        }
                    
                }
            }

            // The list is reloaded whatever happened, including when nothing was selected.
            this.listView1.Items.Clear();
            pouplate(false);
        }

        /// <summary>
        /// Builds the order sheet in a new Excel instance: printHeadings then printBody, each
        /// returning the next free row. The sheet is protected, exported to
        /// FileLocations\lastOrder\Order{id}.pdf and opened, and the workbook is closed unsaved and
        /// Excel quit in the finally block.
        /// </summary>
        private void createReport()
        {
            // A supplier picked in cbSup replaces the row's supplier in the heading.
            ComboBoxItem cb = (ComboBoxItem)this.cbSup.SelectedItem;
            if (cb != null)
            {
                this.GlobalSupplier = ((SupplierWrapper)cb.tag).supplier.supplier_name;
            }

            RaldeVik.Qservice.Order_Stock os = null;;
            bool isChecked = false;
            // Same row choice as the caller: selection first, first checked item if nothing is
            // selected.
            try
            {
              os = (RaldeVik.Qservice.Order_Stock)this.listView1.SelectedItems[0].Tag;
            }
            catch
            {
            os = (RaldeVik.Qservice.Order_Stock)this.listView1.CheckedItems[0].Tag;
             isChecked = true;
            }



            Microsoft.Office.Interop.Excel.Application oXL;
            Microsoft.Office.Interop.Excel._Workbook oWB;
            Microsoft.Office.Interop.Excel._Worksheet oSheet;
            int rw = 1;


            oXL = new Microsoft.Office.Interop.Excel.Application();
            oWB = oXL.Workbooks.Add(System.Reflection.Missing.Value);
            oSheet = (Microsoft.Office.Interop.Excel._Worksheet)oWB.ActiveSheet;

            rw = printHeadings(oSheet, rw);
            rw = printBody(oSheet, rw);
            bool exported = false;

            // Page setup errors are swallowed so the export still runs with default settings.
            try
            {
                oSheet.PageSetup.Zoom = false;
                oSheet.PageSetup.FitToPagesWide = 1;
                oSheet.PageSetup.Orientation = Microsoft.Office.Interop.Excel.XlPageOrientation.xlPortrait;
                oSheet.PageSetup.PaperSize = Microsoft.Office.Interop.Excel.XlPaperSize.xlPaperA4;
            }
            catch (Exception e)
            {
            }

            // Excel is shown and left under user control while the sheet is exported.
            oXL.Visible = true;
            oXL.UserControl = true;

            // Adds Logo.jpg from the configured folder at the top left when the file exists; any
            // error leaves the sheet without a logo.
            try
            {
                System.Drawing.Bitmap Logo = new System.Drawing.Bitmap(RaldeVik.Properties.Resources.Logo);
                if (System.IO.File.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + RaldeVikCache.getCache().RaldeVikWrapper.subDirectory + "\\Logo.jpg"))
                {
                    oSheet.Shapes.AddPicture(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + RaldeVikCache.getCache().RaldeVikWrapper.subDirectory + "\\Logo.jpg",
                        Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue,
                        5, 5, 180, 60);

                }
            }
            catch
            {
            }

            // Auto-fits the first 100 columns before the sheet is protected.
            oSheet.get_Range(oSheet.Cells[1, 1] as Excel.Range, oSheet.Cells[100, 100]).EntireColumn.AutoFit();
            // Protection is applied before export.
            oSheet.Protect("<SHEET_PROTECTION_PASSWORD>",
            oSheet.ProtectDrawingObjects, true, oSheet.ProtectScenarios, true, Type.Missing,
            Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
            Type.Missing, Type.Missing, Type.Missing, Type.Missing);

            try
            {
                //Check if folder exists and if not, create it
                if (!Directory.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "lastOrder\\"))
                {
                    Directory.CreateDirectory(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "lastOrder\\");
                }


                oWB.ExportAsFixedFormat(Excel.XlFixedFormatType.xlTypePDF,
                RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "lastOrder\\" + "Order" + os.id.ToString() + ".pdf", Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                exported = true;

                System.Diagnostics.Process.Start(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "lastOrder\\" + "Order" + os.id.ToString() + ".pdf");
            }
            catch (Exception e)
            {
                // Errors before the export finishes are rethrown to button1_Click's catch; errors
                // after it, such as opening the PDF, are ignored because the file already exists.
                if (!exported)
                    throw;
            }
            finally
            {
                // Closes without saving and quits Excel, so only the PDF remains.
                oWB.Close(false, Type.Missing, Type.Missing);
                oXL.Quit();
            }

        }

        /// <summary>
        /// Writes the header block starting at row 2. Title, franchise and date sit in D2:E4 with
        /// A1:E5 bordered, the supplier in row 7, the order number in row 8, the ordering details
        /// merged over A9:E14, and the delivery block in rows 16 to 20. Column headings go in row
        /// 22 and the returned row, 23, is where printBody starts.
        /// </summary>
        int printHeadings(Microsoft.Office.Interop.Excel._Worksheet oSheet, int row)
        {
            row++;
            int col = 1;

            // The global combo's text wins unless it reads USE ORDER SIZE, in which case the row's
            // own truck size is used.
            truckSize = cbTruckSize.Text == "USE ORDER SIZE" ? globalOrder.truck_size : cbTruckSize.Text;

            oSheet.get_Range(oSheet.Cells[row, 4], oSheet.Cells[row, 5]).MergeCells = true;
            oSheet.Cells[row, 4] = "Stock Order";
            row++;
            oSheet.get_Range(oSheet.Cells[row, 4], oSheet.Cells[row, 5]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 4], oSheet.Cells[row, 5]).Font.Italic = true;
            oSheet.Cells[row, 4] = RaldeVikCache.getCache().RaldeVikWrapper.FranchiseName + " " + RaldeVikCache.getCache().RaldeVikWrapper.location;
            row++;
            oSheet.Cells[row, 4] = "Date:" + DateTime.Today.ToShortDateString();
            oSheet.get_Range(oSheet.Cells[row, 4], oSheet.Cells[row, 5]).MergeCells = true;
            row++;
            Excel.Range HeadRange = oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[row, 5]);
            HeadRange.BorderAround(Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, 1);
            HeadRange.Font.Bold = true;
            row++;
            row++;

            Excel.Range r = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 5]);
            r.Select();
            r.MergeCells = true;

            string s = "Supplier: ";
            s += GlobalSupplier != "" ? GlobalSupplier : globalOrder.supplier;

            oSheet.Cells[row, 1] = s;

            row++;

            // Rubble orders get the loads already counted appended, e.g. id 57 with rubble_order 2
            // prints 57-2; printBody adds this print's load afterwards.
            string rub = globalOrder.is_rubble == 1 ? "-" + Convert.ToInt32(globalOrder.rubble_order).ToString() : "";


            oSheet.Cells[row, 1] = "Order number: " + globalOrder.id.ToString() + rub;

            row++;
            // A six-row merge holds the multi-line ordering details, which is why row then
            // advances by seven.
            r = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row + 5, 5]);
            r.Select();
            r.MergeCells = true;


            oSheet.Cells[row, 1] = "Ordered by: " + RaldeVikCache.getCache().RaldeVikWrapper.glob.name_to_print_on_order + "\n" + RaldeVikCache.getCache().RaldeVikWrapper.glob.region + "\nContact: " + RaldeVikCache.getCache().RaldeVikWrapper.glob.contact_number + "\nEmail: " + RaldeVikCache.getCache().RaldeVikWrapper.glob.email_address;

            row++;
            row++;
            row++;
            row++;
            row++;
            row++;
            row++;
            oSheet.Cells[row, 1] = "TO BE DELIVERED TO: \nSTREET NUMBER:\nSTREET NAME:\nCOMPLEX:\nAREA & SUBURB:";



            // temprows is the top of the delivery block; the labels in column A are red and
            // right-aligned, the customer text goes in column B.
            int temprows = row;

            r = oSheet.get_Range((oSheet.Cells[temprows, 1]), (oSheet.Cells[row, 1]));
            r.VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
            r.HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
            r.Interior.Color = Color.Snow;
            r.Font.Color = Color.Red;

            string street_type = "";

            // Address parts are newline-separated so they line up with the labels in column A.
            street_type = order.street_number + "\n" + order.street_name + "\n" + order.complex_name + "\n" + order.town + "\n" + order.suburb + "\nSTREET TYPE: (" + order.residential_or_commercial + ")";

            oSheet.Cells[row, 2] = order.title + " " + order.first_names + " " + order.surname + "\n" + street_type;

            oSheet.Cells[row, 5] = "Contact# 1:" + order.cell_tel;
            oSheet.Cells[row + 1, 5] = "Contact# 2:" + order.home_tel;
            r = oSheet.get_Range(oSheet.Cells[row, 5], (oSheet.Cells[row + 1, 5]));
            r.VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
            r.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
            r.Interior.Color = Color.Snow;


            // The delivery block spans five rows: bordered across A to E, with B to D merged for
            // the address text.
            row += 4;
            r = oSheet.get_Range((oSheet.Cells[temprows, 1]), (oSheet.Cells[row, 5]));
            r.BorderAround(Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, 1);
            r = oSheet.get_Range((oSheet.Cells[temprows, 2]), (oSheet.Cells[row, 4]));
            r.Select();
            r.MergeCells = true;
            r.VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
            r.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;


            row++;
            row++;


            int col2 = col;
            Excel.Range headerRange = oSheet.get_Range(oSheet.Cells[row, col2], oSheet.Cells[row, 5]);
            headerRange.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, 1);
            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[1, 5]).EntireColumn.AutoFit();
            headerRange.Font.Bold = true;
            headerRange.Select();
            headerRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
            headerRange.Borders.Weight = Excel.XlBorderWeight.xlThin;
            headerRange.Borders.LineStyle = Excel.Constants.xlSolid;
            headerRange.Cells.EntireColumn.AutoFit();
            // Five headings in columns 1 to 5; col ends at 6 and is stepped back to 5 for the
            // bottom border below.
            oSheet.Cells[row, col++] = "STOCK NAME";

            oSheet.Cells[row, col++] = "AMOUNT";



            oSheet.Cells[row, col++] = "CARTAGE";

            oSheet.Cells[row, col++] = "PRICE";

            oSheet.Cells[row, col++] = "TOTAL";



            // Returns the first data row for printBody.
            row = row + 1;

            col = col - 1;
            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[1, 5]).EntireColumn.AutoFit();


            if (col == 0)
                col = 1;
            Excel.Range headerrow2 = oSheet.get_Range(oSheet.Cells[row, col2++], oSheet.Cells[row, col]);
            headerrow2.Font.Bold = true;
            headerrow2.Font.Bold = true;


            headerrow2.Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlContinuous;
            headerrow2.Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlMedium;

            return row;
        }

        /// <summary>
        /// Writes one line per row (stock name, amount, cartage, price, total), then totals, VAT,
        /// truck size and comments, and returns the last row used. Each rubble row printed here
        /// gets one more load counted and saved.
        /// </summary>
        int printBody(Microsoft.Office.Interop.Excel._Worksheet oSheet, int row)
        {

            double total = 0;
            bool isrubble = false;

            // Default source: this supplier's rows on the jobcard that are not removed, not
            // ordered and not deleted.
            ArrayList dbStock = RaldeVikCache.getCache().connect.retrieveAll(new Order_Stock(), "WHERE supplier = '" + escapeSqlValue(globalOrder.supplier) + "' AND `remove_from_stock_to_order` = 0 AND ordered = 0 AND deleted = 'no' AND order_id = " + globalOrder.order_id.ToString());
            // Any checked row replaces the supplier query with the checked rows, whatever their
            // supplier.
            if (listView1.CheckedItems.Count > 0)
            {
                dbStock = new ArrayList();
                foreach (ListViewItem lv in this.listView1.Items)
                {
                    if (lv.Checked)
                    {
                        Order_Stock os = (Order_Stock)lv.Tag;
                        dbStock.Add(os);
                    }
                }
            }

            // For the EXTRAS supplier names the list also ends up as the checked rows when any are
            // checked.
            if (globalOrder.supplier == "EXTRAS" || globalOrder.supplier == "Extra" || globalOrder.supplier == "EXTRAS ")
            {

                foreach (ListViewItem lv in this.listView1.Items)
                {
                    if (lv.Checked)
                    {
                        dbStock = new ArrayList();
                        break;
                    }
                }

                foreach (ListViewItem lv in this.listView1.Items)
                {
                    if (lv.Checked)
                        dbStock.Add(lv.Tag);
                }

            }

            foreach (RaldeVik.Qservice.Order_Stock os in dbStock)
            {
                isrubble = false;

                // When the jobcard is in the Orders cache, stock details come from the cached
                // Stock table; otherwise from stock_as_is through stockAsIsFor.
                OrderWrapper wrp = (OrderWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Orders[order.id];
                if (wrp != null)
                {
                    StockWrapper sw = (StockWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Stock[os.stock_id];
                    if (sw.stock.rubble == 1)
                        isrubble = true;
                }
                else
                {
                    RaldeVik.Qservice.stock_as_is s = stockAsIsFor(os);
                    if (s.rubble == 1)
                        isrubble = true;
                }

                // Non-rubble rows are always printed; a rubble row is printed only when it is
                // globalOrder itself, so one rubble order lists just its own row.
                if (!(isrubble && os.id != globalOrder.id) || !isrubble)
                {
                    // The new name is shown only when an extra price is set and the name is
                    // non-empty; both branches choose the same way.
                    if (os.is_new_per_thousand == 0 && os.extra_new_quantity > 0)
                    {
                        oSheet.Cells[row, 1] = os.extra_new_price > 0 ? (os.new_name.Length > 0 ? os.new_name : os.stockName) : os.stockName;
                    }
                    else
                        oSheet.Cells[row, 1] = os.extra_new_price > 0 ? (os.new_name.Length > 0 ? os.new_name : os.stockName) : os.stockName;

                    double amNumber = 0;

                    Excel.Range range;

                    if (wrp != null)
                    {
                        StockWrapper sw = (StockWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Stock[os.stock_id];
                        // Per-1000 stock prints the brick count (area times bricks per m2), rubble
                        // prints one load, other stock the extra quantity or the order quantity.
                        if (sw.stock.brick_price_type == "Per 1000 bricks")
                        {

                            if (os.extra_new_quantity > 0)
                                amNumber = os.extra_new_quantity * sw.stock.bricks_per_square_metre;
                            else
                                amNumber = os.quantity * sw.stock.bricks_per_square_metre;

                            oSheet.Cells[row, 2] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(amNumber.ToString());
                        }
                        else
                        {
                            if(sw.stock.rubble == 0)
                            oSheet.Cells[row, 2] = os.extra_new_price > 0 ? os.extra_new_quantity : os.quantity;
                            else
                                  oSheet.Cells[row, 2] =1;
                        }

                        // Counting the load here is what moves rubble_order toward quantity, which
                        // the Left To Order column and button1_Click's rubble rule read;
                        // printBody2 does not count loads.
                        if (sw.stock.rubble == 1)
                        {
                            os.rubble_order += 1;
                            RaldeVikCache.getCache().connect.save(os);
                        }


                    }
                    else
                    {
                        RaldeVik.Qservice.stock_as_is s = stockAsIsFor(os);
                        if (s.brick_price_type == "Per 1000 bricks")
                        {
                            if (os.extra_new_quantity > 0)
                                amNumber = os.extra_new_quantity * s.bricks_per_square_metre;
                            else
                                amNumber = os.quantity * s.bricks_per_square_metre;
                            
                            oSheet.Cells[row, 2] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(amNumber.ToString());
                        }
                        else
                        {
                            if(s.rubble == 0)
                            oSheet.Cells[row, 2] = os.extra_new_quantity > 0 ? os.extra_new_quantity : os.quantity;
                            else
                                 oSheet.Cells[row, 2] = 1;
                            
                        }

                        if(s.rubble == 1)
                        {
                            os.rubble_order += 1;
                            RaldeVikCache.getCache().connect.save(os);
                        }
                    }

                    oSheet.Cells[row, 3] = os.cartage;

                    if (wrp != null)
                    {

                        StockWrapper sw = (StockWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Stock[os.stock_id];
                        if (sw != null)
                        {
                            // Non-rubble lines show the line price and price plus cartage,
                            // preferring the extra price when positive.
                            if (sw.stock.rubble == 0)
                            {

                                oSheet.Cells[row, 4] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(os.extra_new_price > 0 ? os.extra_new_price.ToString() : os.price.ToString());

                                oSheet.Cells[row, 5] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((os.extra_new_price > 0 ? os.extra_new_price + os.cartage : os.price + os.cartage).ToString());

                                total += os.extra_new_price > 0 ? os.extra_new_price + os.cartage : Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((os.price + os.cartage).ToString()));
                            }
                            else
                            {
                                // Rubble lines are per load: price 900, cartage 300 and 3 loads
                                // show 300 and 400, and 400 is added to the total.
                                oSheet.Cells[row, 4] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((os.price / os.quantity).ToString());

                                oSheet.Cells[row, 5] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(((os.price + os.cartage) / os.quantity).ToString());

                                total += (Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((os.price + os.cartage).ToString())) / os.quantity);
                            }


                        }
                        else
                        {
                            oSheet.Cells[row, 4] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(os.extra_new_price > 0 ? os.extra_new_price.ToString() : os.price.ToString());

                            oSheet.Cells[row, 5] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((os.price + os.cartage).ToString());

                            total += Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((os.price + os.cartage).ToString()));
                        }
                    }
                    else
                    {
                        // Without the Orders cache, the same rules apply using stock_as_is, and a
                        // null result prints the plain price and price plus cartage.
                        RaldeVik.Qservice.stock_as_is s = stockAsIsFor(os);
                        if (s != null)
                        {
                            if (s.rubble == 0)
                            {

                                oSheet.Cells[row, 4] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(os.price.ToString());

                                oSheet.Cells[row, 5] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((os.extra_new_price > 0 ? os.extra_new_price + os.cartage : os.price + os.cartage).ToString());

                                total += os.extra_new_price > 0 ? os.extra_new_price + os.cartage : Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((os.price + os.cartage).ToString()));
                            }
                            else
                            {
                                oSheet.Cells[row, 4] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((os.price / os.quantity).ToString());

                                oSheet.Cells[row, 5] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(((os.price + os.cartage) / os.quantity).ToString());

                                total += (Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((os.price + os.cartage).ToString())) / os.quantity);
                            }
                        }
                        else
                        {
                            oSheet.Cells[row, 4] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(os.price.ToString());

                            oSheet.Cells[row, 5] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((os.price + os.cartage).ToString());

                            total += Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((os.price + os.cartage).ToString()));
                        }
                    }

                    range = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 5]);
                    range.Borders.Weight = Excel.XlBorderWeight.xlThin;
                    range.Borders.LineStyle = Excel.Constants.xlSolid;
                    range.Font.Bold = false;
                    range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                    row++;
                }
            }
            row++;

            row++;
            // VAT is the total times returnVAT(order) percent, rounded to cents away from zero:
            // 1000.03 at 15 gives 150.0045, rounded to 150.00.
            double vat = total / 100 * RaldeVikCache.getCache().RaldeVikWrapper.returnVAT(order);
            vat = (double)Math.Round((decimal)vat, 2, MidpointRounding.AwayFromZero);

          
            oSheet.Cells[row, 1] = "TOTAL EXCL VAT";
            oSheet.Cells[row, 2] = "R" + RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(total.ToString());
            ((Excel.Range)oSheet.Cells[row, 2]).Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlDouble;
            ((Excel.Range)oSheet.Cells[row, 2]).Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlThin;
            ((Excel.Range)oSheet.Cells[row, 1]).Font.Bold = true;

            row++;

            oSheet.Cells[row, 1] = "VAT @" + RaldeVikCache.getCache().RaldeVikWrapper.returnVAT(null) + " % ";
            oSheet.Cells[row, 2] = "R" + RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(vat.ToString());
            ((Excel.Range)oSheet.Cells[row, 2]).Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlDouble;
            ((Excel.Range)oSheet.Cells[row, 2]).Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlThin;
            ((Excel.Range)oSheet.Cells[row, 1]).Font.Bold = true;
            row++;

            oSheet.Cells[row, 1] = "TOTAL INCL VAT";
            oSheet.Cells[row, 2] = "R" + RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((vat + total).ToString());

            ((Excel.Range)oSheet.Cells[row, 2]).Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlDouble;
            ((Excel.Range)oSheet.Cells[row, 2]).Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlThin;
            ((Excel.Range)oSheet.Cells[row, 1]).Font.Bold = true;

            row++;
            row++;
            // After printing, the global combo is reset to USE ORDER SIZE, so an override applies
            // to one sheet only.
            oSheet.Cells[row, 1] = "TRUCK SIZE:";
            oSheet.Cells[row, 2] = truckSize;
            cbTruckSize.Text = "USE ORDER SIZE";
            ((Excel.Range)oSheet.Cells[row, 2]).Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlDouble;
            ((Excel.Range)oSheet.Cells[row, 2]).Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlThin;
            ((Excel.Range)oSheet.Cells[row, 1]).Font.Bold = true;
            ((Excel.Range)oSheet.Cells[row, 1]).Font.Color = Color.DarkBlue;

            row++;
            oSheet.Cells[row, 1] = "Comments:";
            row++;
            try
            {
                // Checked rows with comments are numbered as 1.text, 2.text, each on its own line;
                // with none, the selected row's comments are used. Any error here leaves the
                // comment box empty.
                string comments = "";
                if (listView1.CheckedItems.Count > 0)
                {


                    int count = 1;
                    foreach (ListViewItem lv in this.listView1.Items)
                    {
                        if (lv.Checked)
                        {
                            RaldeVik.Qservice.Order_Stock o = (RaldeVik.Qservice.Order_Stock)lv.Tag;
                            if (o.comments != "")
                            {
                                comments += count.ToString() + "." + o.comments + "\n";
                                count++;
                            }
                        }
                    }
                }

                oSheet.Cells[row, 1] = comments == "" ? selectedOrderStock.comments : comments;
                Excel.Range r2 = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row + 5, 5]);
                r2.Borders.Weight = Excel.XlBorderWeight.xlThin;
                r2.Borders.LineStyle = Excel.Constants.xlSolid;
                r2.Font.Bold = false;
                r2.MergeCells = true;
                r2.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                r2.VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
            }
            catch
            {
            }

            return row;
        }

        /// <summary>
        /// Reprint version of createReport used by btnPrint_Click: it uses printHeadings2 and
        /// printBody2, does not change Excel's Visible setting, and swallows every export or open
        /// error.
        /// </summary>
        private void createReport2()
        {
            ComboBoxItem cb = (ComboBoxItem)this.cbSup.SelectedItem;
            if (cb != null)
            {
                this.GlobalSupplier = ((SupplierWrapper)cb.tag).supplier.supplier_name;
            }

            RaldeVik.Qservice.Order_Stock os = null; ;
            bool isChecked = false;
            try
            {
                os = (RaldeVik.Qservice.Order_Stock)this.listView1.SelectedItems[0].Tag;
            }
            catch
            {
                os = (RaldeVik.Qservice.Order_Stock)this.listView1.CheckedItems[0].Tag;
                isChecked = true;
            }

            Microsoft.Office.Interop.Excel.Application oXL;
            Microsoft.Office.Interop.Excel._Workbook oWB;
            Microsoft.Office.Interop.Excel._Worksheet oSheet;
            int rw = 1;


            oXL = new Microsoft.Office.Interop.Excel.Application();
            oWB = oXL.Workbooks.Add(System.Reflection.Missing.Value);
            oSheet = (Microsoft.Office.Interop.Excel._Worksheet)oWB.ActiveSheet;

            rw = printHeadings2(oSheet, rw);
            rw = printBody2(oSheet, rw);

            try
            {
                oSheet.PageSetup.Zoom = false;
                oSheet.PageSetup.FitToPagesWide = 1;
                oSheet.PageSetup.Orientation = Microsoft.Office.Interop.Excel.XlPageOrientation.xlPortrait;
                oSheet.PageSetup.PaperSize = Microsoft.Office.Interop.Excel.XlPaperSize.xlPaperA4;
            }
            catch (Exception e)
            {
            }

            // Excel is left under user control here while Visible keeps its default.
            oXL.UserControl = true;

            try
            {
                System.Drawing.Bitmap Logo = new System.Drawing.Bitmap(RaldeVik.Properties.Resources.Logo);
                if (System.IO.File.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + RaldeVikCache.getCache().RaldeVikWrapper.subDirectory + "\\Logo.jpg"))
                {
                    oSheet.Shapes.AddPicture(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + RaldeVikCache.getCache().RaldeVikWrapper.subDirectory + "\\Logo.jpg",
                        Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue,
                        5, 5, 180, 60);

                }
            }
            catch
            {
            }

            oSheet.get_Range(oSheet.Cells[1, 1] as Excel.Range, oSheet.Cells[100, 100]).EntireColumn.AutoFit();
            oSheet.Protect("<SHEET_PROTECTION_PASSWORD>",
            oSheet.ProtectDrawingObjects, true, oSheet.ProtectScenarios, true, Type.Missing,
            Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
            Type.Missing, Type.Missing, Type.Missing, Type.Missing);

            // A failed export or open is ignored here, so the print button shows no error.
            try
            {
                //Check if folder exists and if not, create it
                if (!Directory.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "lastOrder\\"))
                {
                    Directory.CreateDirectory(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "lastOrder\\");
                }


                oWB.ExportAsFixedFormat(Excel.XlFixedFormatType.xlTypePDF,
                RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "lastOrder\\" + "Order" + os.id.ToString() + ".pdf", Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);


                System.Diagnostics.Process.Start(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "lastOrder\\" + "Order" + os.id.ToString() + ".pdf");
            }
            catch (Exception e)
            {
            }
            finally
            {
                oWB.Close(false, Type.Missing, Type.Missing);
                oXL.Quit();
            }

        }

        /// <summary>
        /// Lays out the same header block and column headings as printHeadings, rows 2 to 23.
        /// </summary>
        int printHeadings2(Microsoft.Office.Interop.Excel._Worksheet oSheet, int row)
        {
            row++;
            int col = 1;

            truckSize = cbTruckSize.Text == "USE ORDER SIZE" ? globalOrder.truck_size : cbTruckSize.Text;

            oSheet.get_Range(oSheet.Cells[row, 4], oSheet.Cells[row, 5]).MergeCells = true;
            oSheet.Cells[row, 4] = "Stock Order";
            row++;
            oSheet.get_Range(oSheet.Cells[row, 4], oSheet.Cells[row, 5]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 4], oSheet.Cells[row, 5]).Font.Italic = true;
            oSheet.Cells[row, 4] = RaldeVikCache.getCache().RaldeVikWrapper.FranchiseName + " " + RaldeVikCache.getCache().RaldeVikWrapper.location;
            row++;
            oSheet.Cells[row, 4] = "Date:" + DateTime.Today.ToShortDateString();
            oSheet.get_Range(oSheet.Cells[row, 4], oSheet.Cells[row, 5]).MergeCells = true;
            row++;
            Excel.Range HeadRange = oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[row, 5]);
            HeadRange.BorderAround(Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, 1);
            HeadRange.Font.Bold = true;
            row++;
            row++;

            Excel.Range r = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 5]);
            r.Select();
            r.MergeCells = true;

            string s = "Supplier: ";
            s += GlobalSupplier != "" ? GlobalSupplier : globalOrder.supplier;

            oSheet.Cells[row, 1] = s;

            row++;

            string rub = globalOrder.is_rubble == 1 ? "-" + Convert.ToInt32(globalOrder.rubble_order).ToString() : "";


            oSheet.Cells[row, 1] = "Order number: " + globalOrder.id.ToString() + rub;

            row++;
            r = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row + 5, 5]);
            r.Select();
            r.MergeCells = true;


            oSheet.Cells[row, 1] = "Ordered by: " + RaldeVikCache.getCache().RaldeVikWrapper.glob.name_to_print_on_order + "\n" + RaldeVikCache.getCache().RaldeVikWrapper.glob.region + "\nContact: " + RaldeVikCache.getCache().RaldeVikWrapper.glob.contact_number + "\nEmail: " + RaldeVikCache.getCache().RaldeVikWrapper.glob.email_address;

            row++;
            row++;
            row++;
            row++;
            row++;
            row++;
            row++;
            oSheet.Cells[row, 1] = "TO BE DELIVERED TO: \nSTREET NUMBER:\nSTREET NAME:\nCOMPLEX:\nAREA & SUBURB:";



            int temprows = row;

            r = oSheet.get_Range((oSheet.Cells[temprows, 1]), (oSheet.Cells[row, 1]));
            r.VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
            r.HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
            r.Interior.Color = Color.Snow;
            r.Font.Color = Color.Red;

            string street_type = "";

            street_type = order.street_number + "\n" + order.street_name + "\n" + order.complex_name + "\n" + order.town + "\n" + order.suburb + "\nSTREET TYPE: (" + order.residential_or_commercial + ")";

            oSheet.Cells[row, 2] = order.title + " " + order.first_names + " " + order.surname + "\n" + street_type;

            oSheet.Cells[row, 5] = "Contact# 1:" + order.cell_tel;
            oSheet.Cells[row + 1, 5] = "Contact# 2:" + order.home_tel;
            r = oSheet.get_Range(oSheet.Cells[row, 5], (oSheet.Cells[row + 1, 5]));
            r.VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
            r.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
            r.Interior.Color = Color.Snow;


            row += 4;
            r = oSheet.get_Range((oSheet.Cells[temprows, 1]), (oSheet.Cells[row, 5]));
            r.BorderAround(Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, 1);
            r = oSheet.get_Range((oSheet.Cells[temprows, 2]), (oSheet.Cells[row, 4]));
            r.Select();
            r.MergeCells = true;
            r.VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
            r.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;


            row++;
            row++;


            int col2 = col;
            Excel.Range headerRange = oSheet.get_Range(oSheet.Cells[row, col2], oSheet.Cells[row, 5]);
            headerRange.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, 1);
            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[1, 5]).EntireColumn.AutoFit();
            headerRange.Font.Bold = true;
            headerRange.Select();
            headerRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
            headerRange.Borders.Weight = Excel.XlBorderWeight.xlThin;
            headerRange.Borders.LineStyle = Excel.Constants.xlSolid;
            headerRange.Cells.EntireColumn.AutoFit();
            oSheet.Cells[row, col++] = "STOCK NAME";

            oSheet.Cells[row, col++] = "AMOUNT";



            oSheet.Cells[row, col++] = "CARTAGE";

            oSheet.Cells[row, col++] = "PRICE";

            oSheet.Cells[row, col++] = "TOTAL";



            row = row + 1;

            col = col - 1;
            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[1, 5]).EntireColumn.AutoFit();


            if (col == 0)
                col = 1;
            Excel.Range headerrow2 = oSheet.get_Range(oSheet.Cells[row, col2++], oSheet.Cells[row, col]);
            headerrow2.Font.Bold = true;
            headerrow2.Font.Bold = true;


            headerrow2.Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlContinuous;
            headerrow2.Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlMedium;

            return row;
        }

        /// <summary>
        /// Same layout and totals as printBody, but it also lists ordered rows, counts no rubble
        /// loads, and labels VAT with returnVAT(order), so printing can be repeated without
        /// changing any row.
        /// </summary>
        int printBody2(Microsoft.Office.Interop.Excel._Worksheet oSheet, int row)
        {

            double total = 0;
            bool isrubble = false;

            // Unlike printBody's query, ordered rows are included so a placed order can be
            // reprinted.
            ArrayList dbStock = RaldeVikCache.getCache().connect.retrieveAll(new Order_Stock(), "WHERE supplier = '" + escapeSqlValue(globalOrder.supplier) + "' AND `remove_from_stock_to_order` = 0 AND deleted = 'no' AND order_id = " + globalOrder.order_id.ToString());
            if (listView1.CheckedItems.Count > 0)
            {
                dbStock = new ArrayList();
                foreach (ListViewItem lv in this.listView1.Items)
                {
                    if (lv.Checked)
                    {
                        Order_Stock os = (Order_Stock)lv.Tag;
                        dbStock.Add(os);
                    }
                }
            }

            if (globalOrder.supplier == "EXTRAS" || globalOrder.supplier == "Extra" || globalOrder.supplier == "EXTRAS ")
            {

                foreach (ListViewItem lv in this.listView1.Items)
                {
                    if (lv.Checked)
                    {
                        dbStock = new ArrayList();
                        break;
                    }
                }

                foreach (ListViewItem lv in this.listView1.Items)
                {
                    if (lv.Checked)
                        dbStock.Add(lv.Tag);
                }

            }

            foreach (RaldeVik.Qservice.Order_Stock os in dbStock)
            {
                isrubble = false;
                OrderWrapper wrp = (OrderWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Orders[order.id];
                if (wrp != null)
                {
                    StockWrapper sw = (StockWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Stock[os.stock_id];
                    if (sw.stock.rubble == 1)
                        isrubble = true;
                }
                else
                {
                    RaldeVik.Qservice.stock_as_is s = stockAsIsFor(os);
                    if (s.rubble == 1)
                        isrubble = true;
                }

                // The same rubble filter as printBody: only the globalOrder rubble row is printed.
                if (!(isrubble && os.id != globalOrder.id) || !isrubble)
                {
                    if (os.is_new_per_thousand == 0 && os.extra_new_quantity > 0)
                    {
                        oSheet.Cells[row, 1] = os.extra_new_price > 0 ? (os.new_name.Length > 0 ? os.new_name : os.stockName) : os.stockName;
                    }
                    else
                        oSheet.Cells[row, 1] = os.stockName;

                    double amNumber = 0;

                    Excel.Range range;

                    // The amount column follows printBody's rules, without counting a load for
                    // rubble.
                    if (wrp != null)
                    {
                        StockWrapper sw = (StockWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Stock[os.stock_id];
                        if (sw.stock.brick_price_type == "Per 1000 bricks")
                        {

                            if (os.extra_new_quantity > 0)
                                amNumber = os.extra_new_quantity * sw.stock.bricks_per_square_metre;
                            else
                                amNumber = os.quantity * sw.stock.bricks_per_square_metre;

                            oSheet.Cells[row, 2] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(amNumber.ToString());
                        }
                        else
                        {
                            if (sw.stock.rubble == 0)
                                oSheet.Cells[row, 2] = os.extra_new_price > 0 ? os.extra_new_quantity : os.quantity;
                            else
                                oSheet.Cells[row, 2] = 1;

                        }


                    }
                    else
                    {
                        RaldeVik.Qservice.stock_as_is s = stockAsIsFor(os);
                        if (s.brick_price_type == "Per 1000 bricks")
                        {
                            if (os.extra_new_quantity > 0)
                                amNumber = os.extra_new_quantity * s.bricks_per_square_metre;
                            else
                                amNumber = os.quantity * s.bricks_per_square_metre;

                            oSheet.Cells[row, 2] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(amNumber.ToString());
                        }
                        else
                        {
                            if (s.rubble == 0)
                                oSheet.Cells[row, 2] = os.extra_new_quantity > 0 ? os.extra_new_quantity : os.quantity;
                            else
                                oSheet.Cells[row, 2] = 1;

                        }
                    }

                    oSheet.Cells[row, 3] = os.cartage;

                    // Price and total columns are computed exactly as in printBody.
                    if (wrp != null)
                    {

                        StockWrapper sw = (StockWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Stock[os.stock_id];
                        if (sw != null)
                        {
                            if (sw.stock.rubble == 0)
                            {

                                oSheet.Cells[row, 4] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(os.extra_new_price > 0 ? os.extra_new_price.ToString() : os.price.ToString());

                                oSheet.Cells[row, 5] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((os.extra_new_price > 0 ? os.extra_new_price + os.cartage : os.price + os.cartage).ToString());

                                total += os.extra_new_price > 0 ? os.extra_new_price + os.cartage : Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((os.price + os.cartage).ToString()));
                            }
                            else
                            {
                                oSheet.Cells[row, 4] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((os.price / os.quantity).ToString());

                                oSheet.Cells[row, 5] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(((os.price + os.cartage) / os.quantity).ToString());

                                total += (Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((os.price + os.cartage).ToString())) / os.quantity);
                            }


                        }
                        else
                        {
                            oSheet.Cells[row, 4] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(os.extra_new_price > 0 ? os.extra_new_price.ToString() : os.price.ToString());

                            oSheet.Cells[row, 5] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((os.price + os.cartage).ToString());

                            total += Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((os.price + os.cartage).ToString()));
                        }
                    }
                    else
                    {
                        RaldeVik.Qservice.stock_as_is s = stockAsIsFor(os);
                        if (s != null)
                        {
                            if (s.rubble == 0)
                            {

                                oSheet.Cells[row, 4] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(os.price.ToString());

                                oSheet.Cells[row, 5] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((os.extra_new_price > 0 ? os.extra_new_price + os.cartage : os.price + os.cartage).ToString());

                                total += os.extra_new_price > 0 ? os.extra_new_price + os.cartage : Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((os.price + os.cartage).ToString()));
                            }
                            else
                            {
                                oSheet.Cells[row, 4] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((os.price / os.quantity).ToString());

                                oSheet.Cells[row, 5] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(((os.price + os.cartage) / os.quantity).ToString());

                                total += (Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((os.price + os.cartage).ToString())) / os.quantity);
                            }
                        }
                        else
                        {
                            oSheet.Cells[row, 4] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(os.price.ToString());

                            oSheet.Cells[row, 5] = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((os.price + os.cartage).ToString());

                            total += Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((os.price + os.cartage).ToString()));
                        }
                    }

                    range = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 5]);
                    range.Borders.Weight = Excel.XlBorderWeight.xlThin;
                    range.Borders.LineStyle = Excel.Constants.xlSolid;
                    range.Font.Bold = false;
                    range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                    row++;
                }
            }
            row++;

            row++;
            // Same VAT rounding as printBody.
            double vat = total / 100 * RaldeVikCache.getCache().RaldeVikWrapper.returnVAT(order);
            vat = (double)Math.Round((decimal)vat, 2, MidpointRounding.AwayFromZero);


            oSheet.Cells[row, 1] = "TOTAL EXCL VAT";
            oSheet.Cells[row, 2] = "R" + RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(total.ToString());
            ((Excel.Range)oSheet.Cells[row, 2]).Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlDouble;
            ((Excel.Range)oSheet.Cells[row, 2]).Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlThin;
            ((Excel.Range)oSheet.Cells[row, 1]).Font.Bold = true;

            row++;

            oSheet.Cells[row, 1] = "VAT @" + RaldeVikCache.getCache().RaldeVikWrapper.returnVAT(order).ToString() + "% ";
            oSheet.Cells[row, 2] = "R" + RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(vat.ToString());
            ((Excel.Range)oSheet.Cells[row, 2]).Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlDouble;
            ((Excel.Range)oSheet.Cells[row, 2]).Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlThin;
            ((Excel.Range)oSheet.Cells[row, 1]).Font.Bold = true;
            row++;

            oSheet.Cells[row, 1] = "TOTAL INCL VAT";
            oSheet.Cells[row, 2] = "R" + RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((vat + total).ToString());

            ((Excel.Range)oSheet.Cells[row, 2]).Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlDouble;
            ((Excel.Range)oSheet.Cells[row, 2]).Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlThin;
            ((Excel.Range)oSheet.Cells[row, 1]).Font.Bold = true;

            row++;
            row++;
            oSheet.Cells[row, 1] = "TRUCK SIZE:";
            oSheet.Cells[row, 2] = truckSize;
            cbTruckSize.Text = "USE ORDER SIZE";
            ((Excel.Range)oSheet.Cells[row, 2]).Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlDouble;
            ((Excel.Range)oSheet.Cells[row, 2]).Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlThin;
            ((Excel.Range)oSheet.Cells[row, 1]).Font.Bold = true;
            ((Excel.Range)oSheet.Cells[row, 1]).Font.Color = Color.DarkBlue;

            row++;
            oSheet.Cells[row, 1] = "Comments:";
            row++;
            try
            {
                string comments = "";
                if (listView1.CheckedItems.Count > 0)
                {


                    int count = 1;
                    foreach (ListViewItem lv in this.listView1.Items)
                    {
                        if (lv.Checked)
                        {
                            RaldeVik.Qservice.Order_Stock o = (RaldeVik.Qservice.Order_Stock)lv.Tag;
                            if (o.comments != "")
                            {
                                comments += count.ToString() + "." + o.comments + "\n";
                                count++;
                            }
                        }
                    }
                }

                oSheet.Cells[row, 1] = comments == "" ? selectedOrderStock.comments : comments;
                Excel.Range r2 = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row + 5, 5]);
                r2.Borders.Weight = Excel.XlBorderWeight.xlThin;
                r2.Borders.LineStyle = Excel.Constants.xlSolid;
                r2.Font.Bold = false;
                r2.MergeCells = true;
                r2.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                r2.VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
            }
            catch
            {
            }

            return row;
        }

        /// <summary>
        /// Opens SetCartage for the selected row; setcartage is the public method that applies a
        /// value to selectedOrderStock.
        /// </summary>
        private void btnSetCartage_Click(object sender, EventArgs e)
        {
            if (this.listView1.SelectedItems.Count > 0)
            {
                RaldeVik.Qservice.Order_Stock os = (RaldeVik.Qservice.Order_Stock)this.listView1.SelectedItems[0].Tag;
                selectedOrderStock = os;
                StockWrapper sw = (StockWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Stock[os.stock_id];
                if (sw != null)
                {
                    // Stock that is itself cartage cannot carry cartage.
                    if (sw.stock.is_cartage == 1)
                    {
                        MessageBox.Show("You cannot set cartage on a cartage job");
                        return;
                    }
                }


                if (os != null)
                {
                    // Ordered rows return without a message.
                    if (os.ordered == 1)
                        return;

                    globalOrder = os;
                    SetCartage sc = new SetCartage(this);
                    sc.ShowDialog();
                }

            }
        }

        /// <summary>
        /// Sets the row's cartage and, when its job is found, extra_cartage_price as the job's
        /// cartage minus this value, e.g. 500 - 350 = 150. The row is saved and column 5, Cartage,
        /// updated in place.
        /// </summary>
        public void setcartage(double cartage)
        {
            selectedOrderStock.cartage = cartage;
            ArrayList stocks = RaldeVikCache.getCache().connect.retrieveAllJobsJustCartage(new RaldeVik.Qservice.Jobs(), "WHERE id = "+selectedOrderStock.job_id.ToString());
            if(stocks.Count > 0)
            {
                Jobs j = (Jobs)stocks[0];
                // The row's deleted flag is also set to "no" when the job is found.
                selectedOrderStock.extra_cartage_price = j.rands_cartage - cartage;
                selectedOrderStock.deleted = "no";
            }
            RaldeVikCache.getCache().connect.save(selectedOrderStock);
            if (this.listView1.SelectedItems.Count > 0)
            {
                ListViewItem lvi = this.listView1.SelectedItems[0];
                lvi.SubItems[5].Text =RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(cartage.ToString());
            }
        }

        /// <summary>
        /// Applies a new amount to selectedOrderStock within 5 units of its quantity, recomputing
        /// price as rands_brick times the new quantity. The jobcard must be in the Orders cache,
        /// and the stock is looked up by the row's job id.
        /// </summary>
        public void setExtraQuantity(double amount)
        {
            OrderWrapper orde = (OrderWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Orders[order.id];
            RaldeVik.Qservice.stock_as_is st = (stock_as_is)orde.stock[selectedOrderStock.job_id];

            double am = 0, bpm2 = 0, ppt = 0,rrb = 0;

            if (st != null)
            {
                // For per-1000 stock, amount is a brick count; bricks holds amount divided by
                // bricks per m2, i.e. square metres. With 20 m2 and 50 per m2, 1000 bricks gives
                // 20 and is accepted; 1300 gives 26 and is refused, being more than 25.
                if (st.brick_price_type == "Per 1000 bricks")
                {
                    am = amount;
                    bpm2 = st.bricks_per_square_metre;
                    ppt = st.price_per_1000_bricks;
                    rrb = st.rands_brick;

                    double bricks = am / bpm2;
                    if (bricks < selectedOrderStock.quantity)
                    {
                        if (bricks < selectedOrderStock.quantity - 5)
                        {
                            MessageBox.Show("Lowest you can change to is: " + (selectedOrderStock.quantity - 5).ToString() + "SQM | " + (50 * selectedOrderStock.quantity - 5).ToString() + "bricks");
                            return;
                        }
                    }

                    if (bricks > selectedOrderStock.quantity)
                    {
                        if (bricks > selectedOrderStock.quantity + 5)
                        {
                            MessageBox.Show("Highest you can change to is: " + (selectedOrderStock.quantity + 5).ToString() + "SQM | " + (50 * selectedOrderStock.quantity + 5).ToString() + "bricks");
                            return;
                        }
                    }
                    // Quantity becomes the new area, and price rands_brick times it, formatted and
                    // parsed back through returnPriceInRands; columns 2 and 3 of the selected item
                    // are updated.
                    selectedOrderStock.quantity = am / bpm2;
                    selectedOrderStock.price = Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((rrb * selectedOrderStock.quantity).ToString()));
        
                    RaldeVikCache.getCache().connect.save(selectedOrderStock);
                    if (this.listView1.SelectedItems.Count > 0)
                    {
                        ListViewItem lvi = this.listView1.SelectedItems[0];
                        lvi.SubItems[2].Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((selectedOrderStock.quantity * bpm2).ToString()) + "/" + RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(selectedOrderStock.quantity.ToString()) + "m2";
                        lvi.SubItems[3].Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(selectedOrderStock.price.ToString());
                    }
                }
                else
                {
                    // Other stock takes amount directly as the new quantity with the same 5-unit
                    // window, e.g. 22 allows 17 to 27.
                    am = amount;
                    bpm2 = st.bricks_per_square_metre;
                    ppt = st.price_per_1000_bricks;
                    rrb = st.rands_brick;

                    double newam = am;
                    if (newam < selectedOrderStock.quantity)
                    {
                        if (newam < selectedOrderStock.quantity - 5)
                        {
                            MessageBox.Show("Lowest you can change to is: " + (selectedOrderStock.quantity - 5).ToString() + "SQM | " + (50 * selectedOrderStock.quantity - 5).ToString() + "bricks");
                            return;
                        }
                    }

                    if (newam > selectedOrderStock.quantity)
                    {
                        if (newam > selectedOrderStock.quantity + 5)
                        {
                            MessageBox.Show("Highest you can change to is: " + (selectedOrderStock.quantity + 5).ToString() + "SQM | " + (50 * selectedOrderStock.quantity + 5).ToString() + "bricks");
                            return;
                        }
                    }
                    selectedOrderStock.quantity = am;
                    selectedOrderStock.price = Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((rrb * selectedOrderStock.quantity).ToString()));

                    RaldeVikCache.getCache().connect.save(selectedOrderStock);
                    if (this.listView1.SelectedItems.Count > 0)
                    {
                        ListViewItem lvi = this.listView1.SelectedItems[0];
                        lvi.SubItems[2].Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((selectedOrderStock.quantity * bpm2).ToString()) + "/" + RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(selectedOrderStock.quantity.ToString()) + "m2";
                        lvi.SubItems[3].Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(selectedOrderStock.price.ToString());
                    }
                }

            }
        }

        /// <summary>
        /// Opens the quantity dialog for the selected row unless it is part of a split, then
        /// reloads the list.
        /// </summary>
        private void btnAdjustQuantity_Click(object sender, EventArgs e)
        {


            if (this.listView1.SelectedItems.Count > 0)
            {
                RaldeVik.Qservice.Order_Stock os = (RaldeVik.Qservice.Order_Stock)this.listView1.SelectedItems[0].Tag;
                selectedOrderStock = os;
                if (os != null)
                {
                    // A row whose remaining units were ordered separately cannot be changed.
                    if (os.split_ordered > 0)
                    {
                        MessageBox.Show("You cannot adjust this order as the remaining units have already been ordered");
                        return;
                    }

                    // re rechecks in the database whether this row already has a split row; rea
                    // finds rows whose is_ghost points at it. Either blocks the change, so a
                    // source row and its remainder cannot drift apart.
                    ArrayList re = RaldeVikCache.getCache().connect.retrieveAll(new Order_Stock(), "WHERE id = "+os.id.ToString()+" AND ghost_created > 0");
                    ArrayList rea = RaldeVikCache.getCache().connect.retrieveAll(new Order_Stock(), "WHERE is_ghost = " + os.id.ToString());
                    if (rea.Count > 0)
                    {
                        MessageBox.Show("You cannot adjust the quantity of a split order");
                        return;
                    }

                    // The in-memory ghost_created is checked as well as the database copy.
                    if (os.ghost_created > 0 || re.Count > 0)
                    {
                        MessageBox.Show("You cannot adjust the quantity of a split order");
                        return;
                    }

                    globalOrder = os;

                    StockWrapper sw = (StockWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Stock[os.stock_id];

                    RaldeVik.Qservice.stock_as_is sai = (RaldeVik.Qservice.stock_as_is)RaldeVikCache.getCache().RaldeVikWrapper.returnstockasis(sw.stock);

                    if (sai != null)
                    {
                        SupplierWrapper sup = (SupplierWrapper)RaldeVikCache.getCache().RaldeVikWrapper.suppliers[sw.stock.supplier];
                        if (sup != null)
                        {
                            // Suppliers with an id above zero use ChangeExtraQuantity, which calls
                            // setNewExtraInfo; others use BrickPriceChange. Both need the
                            // employee's can_edit_extra right.
                            if (sup.supplier.supplier_id > 0)
                            {
                                if (RaldeVikCache.getCache().employee.can_edit_extra == 1)
                                {
                                    ChangeExtraQuantity eq = new ChangeExtraQuantity(this, os);
                                    eq.ShowDialog();
                                }
                            }
                            else
                            {



                                if (RaldeVikCache.getCache().employee.can_edit_extra == 1)
                                {
                                    BrickPriceChange bp = new BrickPriceChange(sai.brick_price_type == "Per 1000 bricks", sai.bricks_per_square_metre, sai.price_per_1000_bricks, sai.bricks_in_pallet, sai.rands_brick, os.quantity, this);
                                    bp.ShowDialog();
                                }

                            }
                        }
                    }
                }


                // The reload runs after the modal dialog closes, so the list shows what the dialog
                // saved.
                pouplate(false);
            }
        }

        /// <summary>
        /// Opens the comments dialog for the selected row, keeping it in selectedOrderStock for
        /// setComments.
        /// </summary>
        private void btnComments_Click(object sender, EventArgs e)
        {
            if (this.listView1.SelectedItems.Count > 0)
            {
                RaldeVik.Qservice.Order_Stock os = (RaldeVik.Qservice.Order_Stock)this.listView1.SelectedItems[0].Tag;

                selectedOrderStock = os;

                if (os != null)
                {
                    OrderStockComments osc = new OrderStockComments(os, this);
                    osc.ShowDialog();
                }

            }
        }

        /// <summary>
        /// Changes only the in-memory row; nothing here saves it. The comment reaches a report
        /// through selectedOrderStock or a checked item's Tag, and is lost from the list when
        /// pouplate loads fresh objects.
        /// </summary>
        public void setComments(string comment)
        {
            if (selectedOrderStock != null)
            {
                selectedOrderStock.comments = comment;
            }
        }

        /// <summary>
        /// Called while EmailOrderTo is open; an empty value makes button1_Click stop before the
        /// mail.
        /// </summary>
        public void setEmailAddress(string address)
        {
            EmailAddressToSendTo = address;
        }

        /// <summary>
        /// Right-click rebuilds and shows the context menu for the selected row; a left-click on
        /// the Truck Size cell opens comboBox1 over it to edit that row's truck size.
        /// </summary>
        private void listView1_MouseClick(object sender, MouseEventArgs e)
        {
            if (this.listView1.SelectedItems.Count > 0)
            {
                if (e.Button.Equals(MouseButtons.Right))
                {

                    // The menu is rebuilt each time so its items match the clicked row; the first
                    // three always take positions 0 to 2 that item_Click expects.
                    this.menu.MenuItems.Clear();


                    System.Windows.Forms.MenuItem item = new System.Windows.Forms.MenuItem("Set as Ordered");
                    item.Click += new EventHandler(item_Click);
                    this.menu.MenuItems.Add(item);
                    item = new System.Windows.Forms.MenuItem("Set as Not Ordered");
                    item.Click += new EventHandler(item_Click);
                    this.menu.MenuItems.Add(item);
                    item = new System.Windows.Forms.MenuItem("Remove/Un-remove");
                    item.Click += new EventHandler(item_Click);
                    this.menu.MenuItems.Add(item);


                    RaldeVik.Qservice.Order_Stock os = (RaldeVik.Qservice.Order_Stock)this.listView1.SelectedItems[0].Tag;

                    StockWrapper sw = (StockWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Stock[os.stock_id];
                    if (sw != null)
                    {
                        // Rubble rows get the rubble price item at position 3 and Minus one load
                        // at position 4.
                        if (sw.stock.rubble == 1)
                        {
                            item = new System.Windows.Forms.MenuItem("Set Rubble Price Per Load");
                            item.Click += new EventHandler(item_Click);
                            this.menu.MenuItems.Add(item);

                            item = new System.Windows.Forms.MenuItem("Minus one load");
                            item.Click += new EventHandler(item_Click);
                            this.menu.MenuItems.Add(item);
                        }
                        // The quantity item is added last: position 3 for other stock, after the
                        // rubble items for rubble stock.
                        if (sw.stock.supplier > 0)
                        {
                            SupplierWrapper sup = (SupplierWrapper)RaldeVikCache.getCache().RaldeVikWrapper.suppliers[sw.stock.supplier];
                            if (sup != null)
                            {
                                if (sup.supplier.supplier_id > 0)
                                {
                                    if (RaldeVikCache.getCache().employee.can_edit_extra == 1)
                                    {
                                        item = new System.Windows.Forms.MenuItem("Extra change quantity");
                                        item.Click += new EventHandler(item_Click);
                                        this.menu.MenuItems.Add(item);
                                    }
                                }
                                else
                                {

                                    if (RaldeVikCache.getCache().employee.can_edit_extra == 1)
                                    {
                                        item = new System.Windows.Forms.MenuItem("Change quantity/price");
                                        item.Click += new EventHandler(item_Click);
                                        this.menu.MenuItems.Add(item);
                                    }

                                }
                            }
                        }
                    }



                    // Shows the menu at the click coordinates relative to the form.
                    this.menu.Show(this, new Point(e.X, e.Y));
                }
                else
                {


                    ListViewItem lv = this.listView1.SelectedItems[0];
                    // Get the mouse position.
                    Point location = this.listView1.PointToClient(Control.MousePosition);
                    // Perform the hit test.
                    ListViewHitTestInfo info = this.listView1.HitTest(location);
                    // The index of the clicked sub-item within its row; a click on empty space
                    // leaves info.Item null, and the resulting exception is caught and hides the
                    // combo.
                    int indx = info.Item.SubItems.IndexOf(info.SubItem);
                    try
                    {
                        // Only index 7, the Truck Size column, opens the editor.
                        if (indx == 7)
                        {
                            string cmbName = this.listView1.Columns[7].Text;
                            if (cmbName == "Truck Size")
                            {
                                //PLACE COMBOBOX THE POSITION WE HAVE CLICKED ON
                                comboBox1.Location = new Point(location.X, location.Y + 30);
                                //SHOW COMBOBOX
                                comboBox1.Show();
                                try
                                {
                                    // The combo starts with the cell's current text; a missing
                                    // sub-item falls back to empty.
                                    comboBox1.Text = lv.SubItems[7].Text;
                                }
                                catch
                                {
                                    comboBox1.Text = "";
                                }


                                comboBox1.SelectAll();
                                //MAKE IT FOCUSED
                                comboBox1.Focus();

                            }
                        }
                        else
                        {
                            comboBox1.Hide();
                        }
                    }
                    catch
                    {
                        comboBox1.Hide();
                    }



                }
            }
        }

        /// <summary>
        /// The To Be Ordered button: back to the default view with check boxes for choosing several
        /// rows.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.listView1.Items.Clear();
            this.listView1.CheckBoxes = true;
            pouplate(false);
        }

      
        /// <summary>
        /// Opens AddSand for the jobcard, then reloads the sand list the same way pouplate does.
        /// </summary>
        private void btnSandOrder_Click(object sender, EventArgs e)
        {
            AddSand newSand = new AddSand(order);
            newSand.ShowDialog();



            ArrayList sand = RaldeVikCache.getCache().connect.retrieveAll(new Sand(), "WHERE deleted = 'no' AND jobcard = " + order.id.ToString());
            this.listView2.Items.Clear();
            if (sand.Count > 0)
            {
                foreach (Sand s in sand)
                {
                    ListViewItem l = new ListViewItem(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(s.price.ToString()));
                    string supp = "";
                    SupplierWrapper sup = (SupplierWrapper)RaldeVikCache.getCache().RaldeVikWrapper.suppliers[s.supplier];
                    if (sup != null)
                        supp = sup.supplier.supplier_name;

                    l.SubItems.Add(supp);
                    l.SubItems.Add(s.load.ToString());
                    l.SubItems.Add(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((s.price * s.load).ToString()));
                    l.SubItems.Add(s.printed == 1 ? "Yes" : "No");
                    l.Tag = s;
                    listView2.Items.Add(l);
                }
            }

        }

        /// <summary>
        /// Prints the selected sand order and marks it printed.
        /// </summary>
        private void btnInvoiceSand_Click(object sender, EventArgs e)
        {
            if (this.listView2.SelectedItems.Count > 0)
            {
                RaldeVik.Qservice.Sand s = (RaldeVik.Qservice.Sand)this.listView2.SelectedItems[0].Tag;
                // Must be set before SandcreateReport, which reads it in its heading, body and
                // file name.
                sandselecetd = s;
                if (s != null)
                {
                    SandcreateReport();

                    // Set and saved after the report call whatever happened during export, since
                    // SandcreateReport swallows export errors.
                    s.printed = 1;
                    RaldeVikCache.getCache().connect.save(s);
                }

            }
        }

        /// <summary>
        /// Builds the sand order sheet in a hidden Excel instance, exports it to
        /// FileLocations\lastOrder\SandOrder{id}.pdf and opens it, closing the workbook unsaved and
        /// quitting Excel in the finally block.
        /// </summary>
        private void SandcreateReport()
        {


            Microsoft.Office.Interop.Excel.Application oXL;
            Microsoft.Office.Interop.Excel._Workbook oWB;
            Microsoft.Office.Interop.Excel._Worksheet oSheet;
            int rw = 1;


            oXL = new Microsoft.Office.Interop.Excel.Application();
            oWB = oXL.Workbooks.Add(System.Reflection.Missing.Value);
            oSheet = (Microsoft.Office.Interop.Excel._Worksheet)oWB.ActiveSheet;

            rw = SandprintHeadings(oSheet, rw);
            rw = SandprintBody(oSheet, rw);

            try
            {
                oSheet.PageSetup.Zoom = false;
                oSheet.PageSetup.FitToPagesWide = 1;
                oSheet.PageSetup.Orientation = Microsoft.Office.Interop.Excel.XlPageOrientation.xlPortrait;
                oSheet.PageSetup.PaperSize = Microsoft.Office.Interop.Excel.XlPaperSize.xlPaperA4;
            }
            catch (Exception e)
            {
            }


            // Excel stays hidden; only the exported PDF is opened.
            oXL.Visible = false;
            oXL.UserControl = true;

            try
            {
                System.Drawing.Bitmap Logo = new System.Drawing.Bitmap(RaldeVik.Properties.Resources.Logo);
                if (System.IO.File.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + RaldeVikCache.getCache().RaldeVikWrapper.subDirectory + "\\Logo.jpg"))
                {
                    oSheet.Shapes.AddPicture(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + RaldeVikCache.getCache().RaldeVikWrapper.subDirectory + "\\Logo.jpg",
                        Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue,
                        5, 5, 180, 60);

                }
            }
            catch
            {
            }

            oSheet.get_Range(oSheet.Cells[1, 1] as Excel.Range, oSheet.Cells[100, 100]).EntireColumn.AutoFit();
            oSheet.Protect("<SHEET_PROTECTION_PASSWORD>",
            oSheet.ProtectDrawingObjects, true, oSheet.ProtectScenarios, true, Type.Missing,
            Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
            Type.Missing, Type.Missing, Type.Missing, Type.Missing);

            try
            {
                //Check if folder exists and if not, create it
                if (!Directory.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "lastOrder\\"))
                {
                    Directory.CreateDirectory(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "lastOrder\\");
                }


                // Export or open errors are swallowed here, so the caller still marks the sand
                // printed.
                oWB.ExportAsFixedFormat(Excel.XlFixedFormatType.xlTypePDF,
                RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "lastOrder\\SandOrder" + sandselecetd.id.ToString() + ".pdf", Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);


                System.Diagnostics.Process.Start(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "lastOrder\\SandOrder" + sandselecetd.id.ToString() + ".pdf");
            }
            catch (Exception e)
            {
            }
            finally
            {
                oWB.Close(false, Type.Missing, Type.Missing);
                oXL.Quit();
            }

        }

        /// <summary>
        /// Same header block as the stock order, headed Sand Order, with a three-column table
        /// (LOADS, PRICE PER LOAD, TOTAL); returns the first data row.
        /// </summary>
        int SandprintHeadings(Microsoft.Office.Interop.Excel._Worksheet oSheet, int row)
        {
            row++;
            int col = 1;

            oSheet.get_Range(oSheet.Cells[row, 4], oSheet.Cells[row, 5]).MergeCells = true;
            oSheet.Cells[row, 4] = "Sand Order";
            row++;
            oSheet.get_Range(oSheet.Cells[row, 4], oSheet.Cells[row, 5]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 4], oSheet.Cells[row, 5]).Font.Italic = true;
            oSheet.Cells[row, 4] = RaldeVikCache.getCache().RaldeVikWrapper.FranchiseName + " " + RaldeVikCache.getCache().RaldeVikWrapper.location;
            row++;
            oSheet.Cells[row, 4] = "Date:" + DateTime.Today.ToShortDateString();
            oSheet.get_Range(oSheet.Cells[row, 4], oSheet.Cells[row, 5]).MergeCells = true;
            row++;
            Excel.Range HeadRange = oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[row, 5]);
            HeadRange.BorderAround(Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, 1);
            HeadRange.Font.Bold = true;
            row++;
            row++;

            Excel.Range r = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 5]);
            r.Select();
            r.MergeCells = true;

            row++;
            // The order number printed is the jobcard id.
            oSheet.Cells[row, 1] = "Order number: " + sandselecetd.jobcard.ToString();

            row++;
            r = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row + 5, 5]);
            r.Select();
            r.MergeCells = true;


            oSheet.Cells[row, 1] = "Ordered by: " + RaldeVikCache.getCache().RaldeVikWrapper.glob.name_to_print_on_order + "\n" + RaldeVikCache.getCache().RaldeVikWrapper.glob.region + "\nContact: " + RaldeVikCache.getCache().RaldeVikWrapper.glob.contact_number + "\nEmail: " + RaldeVikCache.getCache().RaldeVikWrapper.glob.email_address;

            row++;
            row++;
            row++;
            row++;
            row++;
            row++;
            row++;

            oSheet.Cells[row, 1] = "To be delivered to:";

            int temprows = row;


            // Splitting on carriage returns and joining the parts removes every '\r' while keeping
            // '\n', e.g. "12 Main St\r\nTown" becomes "12 Main St\nTown".
            String[] substrings = order.address.Split(new Char[] { '\r' });
            string finalsuburb = "";
            foreach (string suburb in substrings)
            {
                finalsuburb += suburb;
            }


            // Title, first names and surname are joined without spaces.
            oSheet.Cells[row, 2] = order.title + order.first_names + order.surname + "\n" + finalsuburb;

            oSheet.Cells[row, 5] = "Contact# 1:" + order.cell_tel;
            oSheet.Cells[row + 1, 5] = "Contact# 2:" + order.home_tel;

            // The delivery block here spans seven rows instead of five.
            row += 6;
            r = oSheet.get_Range((oSheet.Cells[temprows, 1]), (oSheet.Cells[row, 5]));
            r.BorderAround(Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, 1);
            r = oSheet.get_Range((oSheet.Cells[temprows, 2]), (oSheet.Cells[row, 4]));
            r.Select();
            r.MergeCells = true;
            r.VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
            r.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;


            row++;
            row++;


            int col2 = col;
            // Headings span three columns.
            Excel.Range headerRange = oSheet.get_Range(oSheet.Cells[row, col2], oSheet.Cells[row, 3]);
            headerRange.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, 1);
            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[1, 3]).EntireColumn.AutoFit();
            headerRange.Font.Bold = true;
            headerRange.Select();
            headerRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
            headerRange.Borders.Weight = Excel.XlBorderWeight.xlThin;
            headerRange.Borders.LineStyle = Excel.Constants.xlSolid;
            headerRange.Cells.EntireColumn.AutoFit();
            oSheet.Cells[row, col++] = "LOADS";

            oSheet.Cells[row, col++] = "PRICE PER LOAD";

            oSheet.Cells[row, col++] = "TOTAL";



            row = row + 1;

            col = col - 1;
            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[1, 3]).EntireColumn.AutoFit();


            if (col == 0)
                col = 1;
            Excel.Range headerrow2 = oSheet.get_Range(oSheet.Cells[row, col2++], oSheet.Cells[row, col]);
            headerrow2.Font.Bold = true;
            headerrow2.Font.Bold = true;


            headerrow2.Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlContinuous;
            headerrow2.Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlMedium;


            return row;
        }

        /// <summary>
        /// Writes one row of loads, price per load and their product, e.g. 3 × 450 = 1350, and
        /// returns the same row number unchanged.
        /// </summary>
        int SandprintBody(Microsoft.Office.Interop.Excel._Worksheet oSheet, int row)
        {

            double total = 0;
            bool isrubble = false;

            oSheet.Cells[row, 1] = sandselecetd.load;
            oSheet.Cells[row, 2] = sandselecetd.price;
            oSheet.Cells[row, 3] = sandselecetd.price * sandselecetd.load;

            Excel.Range range = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 3]);
            range.Borders.Weight = Excel.XlBorderWeight.xlThin;
            range.Borders.LineStyle = Excel.Constants.xlSolid;
            range.Font.Bold = false;
            range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;


            range.VerticalAlignment = Excel.XlVAlign.xlVAlignTop;

            return row;
        }

        /// <summary>
        /// Sets the selected rubble row's price from a per-load price; a rise above the current
        /// price needs the job's sold_at to cover it, a lower price is always accepted.
        /// </summary>
        public void setTheRubblePrice(decimal price)
        {

            RaldeVik.Qservice.Order_Stock os = (RaldeVik.Qservice.Order_Stock)this.listView1.SelectedItems[0].Tag;
            // The per-load price times the number of loads, e.g. 400 × 3 = 1200.
            price = price * (decimal)os.quantity;
            // Raising 900 to 1200 is allowed only when the job's sold_at is at least 1200; a job
            // not found counts as not covering it.
            if (price > (decimal)os.price)
            {
                ArrayList array = RaldeVikCache.getCache().connect.retrieveAll(new RaldeVik.Qservice.Jobs(), "WHERE id = " + os.job_id.ToString());
                int isfound = 0;
                foreach (RaldeVik.Qservice.Jobs j in array)
                {
                    if ((decimal)j.sold_at >= price)
                    {
                        isfound = 1;
                    }
                }

                if (isfound == 0)
                {
                    MessageBox.Show("Price is greater than price sold at!\nCannot change");
                    return;
                }
            }

            // Saved after formatting through returnPriceInRands, and column 3, Price, is updated
            // in place.
            os.price = Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(price.ToString()));
            RaldeVikCache.getCache().connect.save(os);
            if (this.listView1.SelectedItems.Count > 0)
            {
                ListViewItem lvi = this.listView1.SelectedItems[0];
                lvi.SubItems[3].Text = RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(os.price.ToString());
            }
        }

        /// <summary>
        /// Shows usage help for the order and print buttons.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            string textToDisplay = "To order an item select the item and click place order\nIf the item to order is an extra check the check boxes to select which extra you would like to order\nSelect a supplier from the dropdown to select a different supplier\nTo change the Extra's quantity and price, right click the item and click change extra. fill in the fileds and click save";
            // Print makes a PDF only: no order is placed and no rubble load is counted, which
            // printBody2 keeps to.
            textToDisplay += "\n\nTo reprint an Order or to print the order, click on the print button\n***THIS WILL NOT PLACE THE ORDER NOR WILL IT ADD 1 LOAD OF RUBBLE ORDERED AGAINST RUBBLE***\nUSE FOR VIEWING OR RE PRINTING";
            System.Windows.Forms.MessageBox.Show(
                textToDisplay);
        }

        /// <summary>
        /// Reprints the selected or first checked row through createReport2, without email, Efile
        /// or status changes.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {

            globalOrder = null;
            this.EmailAddressToSendTo = "";
            if (this.listView1.SelectedItems.Count > 0 || this.listView1.CheckedItems.Count > 0)
            {
                RaldeVik.Qservice.Order_Stock os = null;
                try
                {
                    os = (RaldeVik.Qservice.Order_Stock)this.listView1.SelectedItems[0].Tag;
                }
                catch
                {
                    os = (RaldeVik.Qservice.Order_Stock)this.listView1.CheckedItems[0].Tag;
                }

                if (os != null)
                {
                    selectedOrderStock = os;
                    globalOrder = os;
                    createReport2();
                }
            }
        }

        /// <summary>
        /// Writes the chosen truck size into column 7 of the selected row and its Order_Stock,
        /// saves it and hides the combo.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.listView1.SelectedItems.Count > 0)
            {
                ListViewItem lvi = this.listView1.SelectedItems[0];
                lvi.SubItems[7].Text = comboBox1.Text;
                comboBox1.Hide();

                RaldeVik.Qservice.Order_Stock or = (RaldeVik.Qservice.Order_Stock)lvi.Tag;

                or.truck_size = comboBox1.Text;
                RaldeVikCache.getCache().connect.save(or);

            }

        }

        /// <summary>
        /// Creates a split remainder row for each row whose extra quantity covers only part of its
        /// quantity, links it to its source and appends it to listView1 in yellow.
        /// </summary>
        void populateLeftToOrder()
        {
            // Only non-deleted rows with an extra quantity and no split row yet are considered.
            ArrayList orders = RaldeVikCache.getCache().connect.retrieveAll(new Order_Stock(), "WHERE deleted = 'no' AND order_id = " + order.id.ToString() + " AND extra_new_quantity > 0 and ghost_created = 0 order by supplier ASC");
            foreach (Order_Stock os in orders)
            {
                Order_Stock newos = new Order_Stock();
                // Rubble rows are skipped.
                if (os.rubble_order == 0)
                {
                    // Remaining quantity rounded to two places, e.g. 22 - 10 = 12; an extra
                    // quantity above the quantity gives a negative value and no split row.
                    double leftToOrder = os.extra_new_quantity > 0 ? Math.Round(os.quantity - os.extra_new_quantity, 2) : 0;
                    // Unit price from the extra: 600 for 10 gives 60, so the remainder of 12 is
                    // priced at 720.
                    double price = Convert.ToDouble(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((os.extra_new_price / os.extra_new_quantity).ToString()));

                    price *= leftToOrder;
                    if (leftToOrder > 0)
                    {
                        newos.cartage = 0;
                        newos.comments = "";
                        newos.deleted = os.deleted;
                        newos.emailadress = os.emailadress;
                        newos.extra_price = price;
                        newos.extra_quantity = leftToOrder;
                        newos.new_email = os.new_email;
                        newos.new_name = os.new_name;
                        newos.price = price;
                        newos.quantity = leftToOrder;
                        newos.stockName = os.stockName;
                        newos.truck_size = os.truck_size;
                        newos.stock_id = os.stock_id;
                        newos.supplier = os.supplier;
                        // is_ghost holds the source row's id; the list and btnAdjustQuantity_Click
                        // use it to spot split rows.
                        newos.is_ghost = os.id;
                        newos.job_id = os.job_id;
                        newos.deleted = "no";
                        newos.is_rubble = 0;
                        newos.job_id = os.job_id;
                        newos.stock_id = os.stock_id;
                        newos.stock_price = os.stock_price;
                        newos.order_id = os.order_id;
                        newos.jobs = os.jobs;
                        newos.bought_price = price;

                        // A split row already pointing at this source skips it, so repeated runs
                        // create at most one per source.
                        ArrayList ret2 = RaldeVikCache.getCache().connect.retrieveAll(new Order_Stock(), "WHERE is_ghost = " + os.id.ToString());
                        if (ret2.Count > 0)
                        {
                            continue;
                        }

                            // The split row is saved first so its id can be stored on the source.
                            Order_Stock ns = (Order_Stock)RaldeVikCache.getCache().connect.save(newos);

                            // A non-zero ghost_created takes the source out of this method's query
                            // and blocks quantity changes to it.
                            os.ghost_created = ns.id;
                            RaldeVikCache.getCache().connect.save(os);



                        


                        // The new row is listed right away; later reloads bring it in through
                        // pouplate's normal query.
                        ListViewItem item = new ListViewItem(newos.remove_from_stock_to_order == 1 ? "YES" : "--");
                        item.BackColor = Color.Yellow;
                        StockWrapper sw = (StockWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Stock[newos.stock_id];

                        if (newos.extra_new_price == 0)
                        {
                            item.SubItems.Add(newos.supplier + newos.stockName);
                        }
                        else
                        {
                            item.SubItems.Add(newos.new_name != "" ? newos.new_name + " (" + newos.supplier + newos.stockName + ")" : newos.supplier + newos.stockName);
                        }


                        double amNum = 0;
                        bool isrubble = false;
                        // For stock that is neither per-1000 nor rubble, the quantity column shows
                        // the remaining quantity.
                        if (sw != null)
                        {
                            if (sw.stock.brick_price_type == "Per 1000 bricks")
                            {
                                if (newos.extra_new_quantity > 0)
                                    amNum = newos.extra_new_quantity * sw.stock.bricks_per_square_metre;
                                else
                                    amNum = newos.quantity * sw.stock.bricks_per_square_metre;

                                item.SubItems.Add(RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(amNum.ToString()) + "/" + (newos.extra_new_quantity > 0 ? RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(newos.extra_new_quantity.ToString()) : RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(newos.quantity.ToString())) + "m2");
                            }
                            else
                            {
                                if (sw.stock.rubble == 0)
                                    item.SubItems.Add(leftToOrder.ToString());
                                else
                                {
                                    isrubble = true;
                                    item.SubItems.Add(newos.rubble_order.ToString() + "/" + RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands(newos.quantity.ToString()));
                                }
                            }
                        }

                        // The price column shows the remainder price as a plain number.
                        item.SubItems.Add(price.ToString());
                        string add = newos.extra_new_quantity > 0 ? " | " + RaldeVikCache.getCache().RaldeVikWrapper.returnPriceInRands((newos.extra_new_price / newos.extra_new_quantity).ToString()).ToString() : "";
                        item.SubItems.Add((newos.price / newos.quantity).ToString() + add);
                        string isor = newos.ordered == 0 ? "NO" : "YES";
                        item.SubItems.Add(newos.cartage.ToString());
                        item.SubItems.Add(isor);
                        item.SubItems.Add(newos.truck_size);
                        if (!isrubble)
                            item.SubItems.Add(newos.extra_new_quantity > 0 ? Math.Round(newos.quantity - newos.extra_new_quantity, 2).ToString() : "0");
                        else
                            item.SubItems.Add((newos.quantity - newos.rubble_order).ToString());

                        item.Tag = newos;

                        // Added after the rows pouplate listed, in both the default and the
                        // ordered view.
                        listView1.Items.Add(item);

                    }
                }
            }
        }

    }
}
