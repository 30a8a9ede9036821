/*
 * Keeps an in-memory cache of the program's job card, order, lead, employee, supplier and stock
 * data, with the ids of database rows as keys. At construction it upgrades the MySQL schema step
 * by step and then loads the reference tables. Nearly every load passes through dispatchBeans,
 * which creates or updates wrapper objects in the Hashtables. Later calls change those tables in
 * two ways: refresh fetches only rows whose modified stamp is newer than the millis snapshot, and
 * the search and load methods clear a table and refill it from a filtered query. The .dat methods
 * write some tables to disk and read them back before a refresh, and the combo-box builders turn
 * the tables into ComboBoxItem arrays for the UI. Set startingUp and LeadTypeToCache before
 * dispatchBeans runs, because they decide how it treats deleted leads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Mail;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using RaldeVik.Qservice;
using RaldeVik.FollowUp;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
namespace RaldeVik.Cache
{
    /// <summary>
    /// Every cached table is a public field, so callers read and change the Hashtables directly.
    /// Only the VoJobcards fill in dispatchOrders takes a lock; nothing else in this class guards
    /// access across threads.
    /// </summary>
    class RaldeVikWrapper
    {
              
        /// <summary>
        /// Holds the last Profit row read by initialize or refresh. returnstockasis reads its rates
        /// through the cache singleton, and it stays null until one Profit row has been loaded.
        /// </summary>
        public Profit profit;
        public Global glob;
        /// <summary>
        /// Maps a lead id to its LeadsWrapper. LoadLeadsByMonth, refreshLeads and refresh decide
        /// which leads are held, and LeadTypeToCache decides whether deleted ones may stay.
        /// </summary>
        public Hashtable leads = new Hashtable();
        public Hashtable Employees = new Hashtable();
        public Hashtable suppliers = new Hashtable();
        public Hashtable labourRates = new Hashtable();
        public Hashtable StockTypes = new Hashtable();
        public Hashtable Stock = new Hashtable();
        public Hashtable Orders = new Hashtable();
        public Hashtable Jobs = new Hashtable();
        public Hashtable RepairJobs = new Hashtable ();
        /// <summary>
        /// Filled only while startingUp is 1. refresh may point it at the same Hashtable object as
        /// leads, and after that, clearing one also clears the other.
        /// </summary>
        public Hashtable staticLeads = new Hashtable();
        /// <summary>
        /// Holds the results of searchLeads. It is kept apart from leads so that a search does not
        /// disturb the month view.
        /// </summary>
        public Hashtable leadsSearched = new Hashtable();
        public Hashtable hearAboutUs = new Hashtable();
        public Hashtable repairJobcards = new Hashtable();
        /// <summary>
        /// Maps a parent card id (the vo_jobcard value of a VO card) to the VO Jobcard bean itself,
        /// not to a wrapper. dispatchOrders rebuilds it.
        /// </summary>
        public Hashtable VoJobcards = new Hashtable();
        /// <summary>
        /// arealist and suburblist start empty. The background thread started by the constructor
        /// replaces them once PopulateAreaAndSuburb finishes.
        /// </summary>
        public ArrayList arealist = new ArrayList();
        public ArrayList suburblist = new ArrayList();
        public double profitNormal = 0;
        public double profitFives = 0;
        /// <summary>
        /// Selects the filter in LoadLeadsByMonth. With a value of 2, dispatchBeans keeps deleted
        /// leads. Only 0 and 3 let refresh pull lead changes.
        /// </summary>
        public int LeadTypeToCache = 0;
        /// <summary>
        /// The month in yyyy-MM form that the lead view was loaded for. refresh compares it with
        /// the current month before fetching leads.
        /// </summary>
        public string monthSelected = DateTime.Now.ToString("yyyy-MM");
        /// <summary>
        /// The refresh snapshot: a 17-digit yyyyMMddHHmmssfff stamp. refresh compares it
        /// numerically with the modified columns; in this layout, digit order follows time order.
        /// </summary>
        private string millis = System.DateTime.Now.ToString("yyyyMMddHHmmssfff");
        /// <summary>
        /// When 1, dispatchBeans caches new leads even if they are deleted and copies them into
        /// staticLeads. initialize and refresh switch it back to 0 when they finish.
        /// </summary>
        public int startingUp = 1;
        public string location = "";
        /// <summary>
        /// Set by deserializeJobcards so that Orders and Jobs are read from disk only once per
        /// instance.
        /// </summary>
        public int alreadyrun = 0;
        /// <summary>
        /// The schema version this code expects. initialize sets it and then copies it into
        /// glob.version.
        /// </summary>
        public int version = 0;
        public int loadingAllLeads = 0;
        public string FranchiseName = "Q PAVE";
        /// <summary>
        /// CopyResource combines these into the base folder and the sub-folder it creates. It reads
        /// them through the cache singleton, not through this instance.
        /// </summary>
        public string FileLocations = @"C:\AltaZa\";
        public string subDirectory = @"Altaza\";
        public Color Colour1 = Color.FromArgb(146,182,86);
        /// <summary>
        /// Shared VAT percentage. It stays at 14 until returnVAT first runs, and each call
        /// overwrites it.
        /// </summary>
        public int VAT = 14;
        /// <summary>
        /// When true, returnVAT returns 15 whatever the card or date.
        /// </summary>
        public bool StockVAT = false;
        /// <summary>
        /// Runs initialize on the calling thread, so the schema upgrade and the reference-table
        /// loads finish before construction returns. Areas and suburbs are filled afterwards on a
        /// separate thread and may still be empty when a caller first reads them.
        /// </summary>
        public RaldeVikWrapper (Employee emp) 
        {
            initialize(emp);
            new System.Threading.Thread(this.createAreaAndSuburb).Start();
        }

        /// <summary>
        /// Returns 14 or 15 and also stores the result in the shared VAT field. Cards with an id
        /// above 1073 get 15, and cards with ids from 1 to 1073 get 14. Only cards with an id of
        /// zero or below are decided by the date rules. A null card is judged by today's date.
        /// StockVAT set to true overrides every branch with 15.
        /// </summary>
        public int returnVAT(Jobcard card)
        {
            if (card != null)
            {
               
                // Any exception in the date rules sends control to the catch below, which decides
                // from the numeric created stamp instead. Example: a date_created string that
                // cannot be parsed.
                try
                {
                    // Example: id 1074 gives 15 at once, and the date checks are skipped.
                    if (card.id > 1073)
                    {
                        VAT = 15;
                    }
                    else
                    {

                        // With no creation date, the current clock decides. Both tests below give
                        // 15 for any current year from the cutoff year on, so only earlier years
                        // reach the 14 branch.
                        if (card.date_created == null)
                        {
                            if (DateTime.Now.Year >= 2018 && DateTime.Now.Month > 3)
                            {
                                VAT = 15;
                            }
                            else if (DateTime.Now.Year >= 2018)
                            {

                                VAT = 15;
                            }
                            else
                                VAT = 14;
                        }
                        else
                        {
                            // The stored date is parsed with the current culture and compared with
                            // a fixed cutoff. Only a date strictly later than that instant gives
                            // 15; the instant itself or anything earlier gives 14.
                            if (Convert.ToDateTime(card.date_created) > Convert.ToDateTime("2018-04-01 00:00:00"))
                            {

                                VAT = 15;
                            }
                            else
                            {
                                VAT = 14;
                            }

                        }

                        // This runs after the date rules, so for ids 1 through 1073 it replaces
                        // whatever they chose. Example: id 500 with a late creation date still
                        // ends at 14.
                        if (card.id <= 1073 && card.id > 0)
                            VAT = 14;
                    }
                }
                catch
                {
                    // created is read as a 17-digit number in the same yyyyMMddHHmmssfff layout as
                    // millis, so comparing it with the 17-digit constant compares points in time.
                    // A value above the constant gives 15. If created cannot be converted either,
                    // the exception leaves this method.
                    if (Convert.ToInt64(card.created) > 20180401000000000)
                    {
                        VAT = 15;
                    }
                    else
                    {
                        VAT = 14;
                    }
                }
            }
            else 
            {
                // With no card, the first test needs the cutoff year or later and a month after
                // March, and the second needs a year after the cutoff year. So January to March of
                // the cutoff year give 14, and any later month or year gives 15.
                if (DateTime.Now.Year >= 2018 && DateTime.Now.Month > 3)
                {
                    VAT = 15;
                }
                else if (DateTime.Now.Year > 2018)
                {

                    VAT = 15;
                }
                else
                    VAT = 14;
            }

            // Checked last, so it overrides every card and date rule above, and it writes 15 into
            // the shared field as well.
            if (StockVAT)
            {
                VAT = 15;
            }

            return VAT;
        }

        /// <summary>
        /// Adds amount to advance_returned, appends a history entry shaped like
        /// ;yyyy-MM-dd:R&lt;amount&gt;, and saves the bean through the cached connection. Example:
        /// advance_returned 200 and amount 150 give 350, and the history gains an entry ending in
        /// :R150. Negative amounts are accepted and lower the total. The amount is written with the
        /// current culture's default number format, so 150.5 may appear with a comma.
        /// </summary>
        public void makeAdvancePayment(General_Advance gr, double amount)
        {
            gr.advance_returned = gr.advance_returned + amount;
            gr.history = gr.history + ";" + DateTime.Now.ToString("yyyy-MM-dd") + ":R" + amount.ToString();
            RaldeVikCache.getCache().connect.save(gr);
        }

        /// <summary>
        /// Brings the database schema up to the version this code expects and then loads the
        /// reference tables into the cache. It must finish before anything reads Employees,
        /// suppliers, Stock, labourRates, StockTypes, profit or hearAboutUs. It sets startingUp to
        /// 0 only after all loads are done.
        /// </summary>
        public void initialize( Employee emp)
        {
            // Reads the settings row with id 1. If the query returns no rows, indexing the first
            // element throws and construction fails.
            ArrayList gl = RaldeVikCache.getCache().connect.retrieveAll(new Global(), "WHERE id = 1");
            this.glob =((Global)gl[0]);
            // Maps the region code to a display name. A code not listed here leaves location at
            // its initial value.
            if (this.glob.region == "JHB")
                this.location = "Johannesburg";
            if (this.glob.region == "DUR")
                this.location = "Durban";
            if (this.glob.region == "CPT")
                this.location = "Cape Town";

            // Target schema version. Once the list below is built, the in-memory settings object
            // takes this value without the row being read again.
            this.version = 102;
            // Statements are collected in order and sent as one batch at the end. A block can
            // therefore rely on tables and columns that an earlier block in the same batch adds.
            ArrayList queries = new ArrayList();
            String query = "";
            // Only a database still at version 0 runs this first block. The block ends by adding
            // the version column to global and then setting it to 1, so the ALTER must stay ahead
            // of that UPDATE in the list.
            if (this.glob.version == 0)
            {
                query = "alter table `jobs` change `squares_to_order` `squares_to_order` double NOT NULL, change `bricks_to_order` `bricks_to_order` double NOT NULL, change `quantity` `quantity` double default '0' NOT NULL;";
                queries.Add(query);
                query = "alter table `stock` add column `cartage_stock` int(3) DEFAULT '0' NOT NULL after `petrol`";
                queries.Add(query);
                query = "alter table `jobs` add column `actual_comm` double DEFAULT '0' NOT NULL after `sold_at`, add column `actual_override` double DEFAULT '0' NOT NULL after `actual_comm`, add column `actual_profit` double DEFAULT '0' NOT NULL after `actual_override`;";
                queries.Add(query);
                query = "alter table `jobs` add column `balanced_to_percent` int(100) DEFAULT '0' NOT NULL after `actual_profit`;";
                queries.Add(query);
                query = "alter table `jobcard` add column `approved_extra_amount` double DEFAULT '0' NOT NULL after `override_paid`;";
                queries.Add(query);
                query = "alter table `jobcard` add column `total_deductions` double DEFAULT '0' NOT NULL after `approved_extra_amount`;";
                queries.Add(query);
                query = "alter table `order_stock` add column `extra_cartage_price` double DEFAULT '0' NOT NULL after `job_id`, add column `extra_brick_price` double DEFAULT '0' NOT NULL after `extra_cartage_price`, add column `comments` text NOT NULL after `extra_brick_price`;";
                queries.Add(query);
                query =  "alter table `order_stock` add column `comments` text NOT NULL after `extra_brick_price`;";
                queries.Add(query);
                query = "alter table `jobcard` add column `construction_allocated_to` int(11) DEFAULT '0' NOT NULL after `total_deductions`;";
                queries.Add(query);
                query = "alter table `global` add column `name_to_print_on_order` text NOT NULL after `email_address`;";
                queries.Add(query);
                query = "alter table `jobs` add column `balanced_to_new_job_price` double DEFAULT '0' NOT NULL after `balanced_to_percent`;";
                queries.Add(query);
                query = "alter table `supplier` add column `email2` varchar(255) NOT NULL after `contact_name`;";
                queries.Add(query);
                query = "alter table `jobcard` add column `total_construction` double DEFAULT '0' NOT NULL after `construction_allocated_to`, add column `total_funds` double DEFAULT '0' NOT NULL after `total_construction`;";
                queries.Add(query);
                query = "alter table `jobs` add column `actual_sold_at` double DEFAULT '0' NOT NULL after `balanced_to_new_job_price`;";
                queries.Add(query);
                query = "ALTER TABLE `jobcard` ADD COLUMN `locked` INT(3) DEFAULT '0' NOT NULL after `total_funds`;";
                queries.Add(query);
                query = "ALTER TABLE `global` ADD COLUMN `version` INT(3) DEFAULT '0' NOT NULL after `name_to_print_on_order`;";
                queries.Add(query);
                query = "UPDATE `global` SET `version` = 1;";
                queries.Add(query);

            }

            // Each block checks the version read at start-up, not the versions that earlier
            // statements in the batch write. A database at version 0 therefore receives every
            // block from here down. Example: stored version 30 gets the blocks guarded by 31 and
            // every later one, in this order.
            if (this.glob.version < 5)
            {
                query = "UPDATE `global` SET `version` = 6;";
                queries.Add(query);
                query = "alter table `order_stock` add column `remove_from_stock_to_order` int(3) DEFAULT '0' NOT NULL after `comments`;";
                queries.Add(query);

            }
            // Adds the columns that track employee payment rights and payment dates on job cards.
            // Like each block, it queues its own UPDATE of the stored version, so the next
            // start-up skips it.
            if (this.glob.version < 8)
            {
                query = "alter table `employee` add column `can_untick_payments` int(3) DEFAULT '0' NOT NULL after `can_order_stock`";
                queries.Add(query);
                query = "UPDATE `global` SET `version` = 8;";
                queries.Add(query);
                query = "alter table `jobcard` add column `petrol_paid_date` varchar(255) NOT NULL after `locked`";
                queries.Add(query);
                query = "alter table `jobcard` add column `builder_paid_date` varchar(255) NOT NULL after `petrol_paid_date`, add column `override_paid_date` varchar(255) NOT NULL after `builder_paid_date`, add column `sales_rep_paid_date` varchar(255) NOT NULL after `override_paid_date`;";
                queries.Add(query);
                query = "alter table `jobcard` add column `est_start_date` varchar(255) NOT NULL after `sales_rep_paid_date`, add column `est_completion_date` varchar(255) NOT NULL after `est_start_date`, add column `est_start_deposit` double NOT NULL after `est_completion_date`, add column `est_completion_final_payment` double NOT NULL after `est_start_deposit`, add column `cash_flow_comments` text NOT NULL after `est_completion_final_payment`";
                queries.Add(query);
                query = "alter table `jobcard` add column `cartage_profit` double DEFAULT '0' NOT NULL after `cash_flow_comments`, add column `brick_profit` double DEFAULT '0' NOT NULL after `cartage_profit`;";
                queries.Add(query);
                query = "alter table `jobcard` add column `construction_paid` int(3) DEFAULT '0' NOT NULL after `brick_profit`, add column `construction_paid_date` varchar(255) NOT NULL after `construction_paid`, add column `funds_paid` int(3) DEFAULT '0' NOT NULL after `construction_paid_date`, add column `funds_paid_date` varchar(255) NOT NULL after `funds_paid`";
                queries.Add(query);
            }

            // New tables follow a common pattern: an auto-increment id, bigint created and
            // modified stamps, and a text deleted flag.
            if (this.glob.version < 9)
            {
                query = "CREATE TABLE `builder_schedule` (`id` int(255) NOT NULL auto_increment,`created` bigint(255) NOT NULL default '0',`modified` bigint(255) NOT NULL default '0',`deleted` varchar(50) NOT NULL,`builder_id` int(255) NOT NULL default '0',`start_time` varchar(50) NOT NULL,`end_time` varchar(50) NOT NULL,`order_id` int(255) NOT NULL default '0',`name` varchar(255) NOT NULL,PRIMARY KEY  (`id`)) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
                queries.Add(query);
                query = "UPDATE `global` SET `version` = 9;";
                queries.Add(query);
            }

            // builder_payments records labour totals, payments and amounts owing per order. A
            // later block adds sand and extra_job columns to it.
            if (this.glob.version < 10)
            {
                query = "CREATE TABLE `builder_payments` (`id` int(11) NOT NULL auto_increment,`created` bigint(255) NOT NULL,`modified` bigint(255) NOT NULL,`deleted` varchar(50) NOT NULL,`total_labour` double NOT NULL,`payment` double NOT NULL,`owing` double NOT NULL,`payment_dates` text NOT NULL,`order` int(255) NOT NULL default '0',`sqm` double NOT NULL,PRIMARY KEY  (`id`)) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
                queries.Add(query);
                query = "UPDATE `global` SET `version` = 10;";
                queries.Add(query);
            }

            if (this.glob.version < 11)
            {
                query = "alter table `jobcard` add column `est_actual_deposit` double DEFAULT '0' NOT NULL after `funds_paid_date`, add column `est_actual_final_payment` double DEFAULT '0' NOT NULL after `est_actual_deposit`;";
                queries.Add(query);
                query = "UPDATE `global` SET `version` = 11;";
                queries.Add(query);
            }

            // Blocks with only a version UPDATE still move the stored version forward, so later
            // start-ups skip past them.
            if (this.glob.version < 12)
            {
                query = "UPDATE `global` SET `version` = 12;";
                queries.Add(query);
            }
            if (this.glob.version < 13)
            {
                query = "UPDATE `global` SET `version` = 13;";
                queries.Add(query);
                query = "alter table `global` add column `use_builder_schedule` int(3) DEFAULT '0' NOT NULL after `version`";
                queries.Add(query);
            }
            if (this.glob.version < 14)
            {
                query = "UPDATE `global` SET `version` = 14;";
                queries.Add(query);
            }
            if (this.glob.version < 15)
            {
                query = "alter table `employee` add column `vat_number` varchar(30) NOT NULL after `can_untick_payments`, add column `is_over_ride` varchar(3) DEFAULT '0' NOT NULL after `vat_number`";
                queries.Add(query);
                query = "UPDATE `global` SET `version` = 15;";
                queries.Add(query);
                query = "alter table `employee` add column `is_construction` varchar(3) DEFAULT '0' NOT NULL after `is_over_ride`;";
                queries.Add(query);

            }
            if (this.glob.version < 16)
            {
                query = "alter table `jobs` add column `fu` int(3) DEFAULT '0' NOT NULL after `actual_sold_at`";
                queries.Add(query);
                query = "UPDATE `global` SET `version` = 16;";
                queries.Add(query);
                query = "alter table `employee` add column `remove_dates` int(3) DEFAULT '0' NOT NULL after `is_construction`";
                queries.Add(query);
            }
            if (this.glob.version < 17)
            {
                query = "alter table `jobcard` add column `total_fu` double DEFAULT '0' NOT NULL after `est_actual_final_payment`";
                queries.Add(query);
                query = "UPDATE `global` SET `version` = 17;";
                queries.Add(query);
            }
            if (this.glob.version < 18)
            {
                query = "alter table `stock` add column `rubble` int(3) DEFAULT '0' NOT NULL after `cartage_stock`";
                queries.Add(query);
                query = "UPDATE `global` SET `version` = 18;";
                queries.Add(query);
                query = "alter table `order_stock` add column `rubble_order` double DEFAULT '0' NOT NULL after `remove_from_stock_to_order`";
                queries.Add(query);
                query = "alter table `order_stock` add column `is_rubble` int(3) DEFAULT '0' NOT NULL after `rubble_order`";
                queries.Add(query);
            }
            // The sand table statement is built piece by piece into one CREATE TABLE. It has no
            // ENGINE clause, so the server's default engine applies.
            if (this.glob.version < 19)
            {
                query = "CREATE TABLE `sand`(";
                query = query +"`id` INT(11) NOT NULL AUTO_INCREMENT ,";
                query = query +"`created` BIGINT(50) NOT NULL , ";
                query = query +"`modified` BIGINT(50) NOT NULL , ";
                query = query +"`deleted` VARCHAR(50) NOT NULL , ";
                query = query +"`jobcard` INT(11) NOT NULL , ";
                query = query +"`price` DOUBLE NOT NULL , ";
                query = query +"`price_inc_vat` DOUBLE NOT NULL , ";
                query = query +"`load` DOUBLE NOT NULL , ";
                query = query +"PRIMARY KEY (`id`)";
                query = query + ")";
                queries.Add(query);
                query = "UPDATE `global` SET `version` = 19;";
                queries.Add(query);
            }

            // Adds sand to builder_payments and printed and supplier columns to the sand table
            // created in the block above. This only works because that block comes earlier in the
            // same batch.
            if (this.glob.version < 20)
            {
                query = "alter table `builder_payments` add column `sand` double NOT NULL after `sqm`";
                queries.Add(query);
                query = "UPDATE `global` SET `version` = 20;";
                queries.Add(query);
                query = "alter table `sand` add column `printed` int(3) DEFAULT '0' NOT NULL after `load`";
                queries.Add(query);
                query = "alter table `sand` add column `supplier` int(11) DEFAULT '0' NOT NULL after `printed`";
                queries.Add(query);
            }
            // Creates the hear_about_us lookup table and links leads to it through a new integer
            // column that defaults to 0.
            if (this.glob.version < 21)
            {
                query = "create table `hear_about_us`( `id` int(11) NOT NULL AUTO_INCREMENT , `created` bigint(50) NOT NULL , `modified` bigint(50) NOT NULL , `deleted` varchar(100) NOT NULL DEFAULT 'no' , `name` varchar(150) NOT NULL , PRIMARY KEY (`id`));";
                queries.Add(query);
                query = "UPDATE `global` SET `version` = 21;";
                queries.Add(query);
                query = "alter table `leads` add column `hear_about_us` int(11) DEFAULT '0' NOT NULL after `residential_or_commercial`;";
                queries.Add(query);
                // Seeds the lookup with fixed ids 1 to 10. The lead back-fill below relies on
                // these exact ids.
                query = "insert  into `hear_about_us`(`id`,`created`,`modified`,`deleted`,`name`) values (1,0,0,'no','Radio');";
                queries.Add(query);
                query = "insert  into `hear_about_us`(`id`,`created`,`modified`,`deleted`,`name`) values (2,0,0,'no','Newspaper');";
                queries.Add(query);
                query = "insert  into `hear_about_us`(`id`,`created`,`modified`,`deleted`,`name`) values (3,0,0,'no','Internet');";
                queries.Add(query);
                query = "insert  into `hear_about_us`(`id`,`created`,`modified`,`deleted`,`name`) values (4,0,0,'no','Magazine');";
                queries.Add(query);
                query = "insert  into `hear_about_us`(`id`,`created`,`modified`,`deleted`,`name`) values (5,0,0,'no','Email');";
                queries.Add(query);
                query = "insert  into `hear_about_us`(`id`,`created`,`modified`,`deleted`,`name`) values (6,0,0,'no','Refferal');";
                queries.Add(query);
                query = "insert  into `hear_about_us`(`id`,`created`,`modified`,`deleted`,`name`) values (7,0,0,'no','Phone Book');";
                queries.Add(query);
                query = "insert  into `hear_about_us`(`id`,`created`,`modified`,`deleted`,`name`) values (8,0,0,'no','TV');";
                queries.Add(query);
                query = "insert  into `hear_about_us`(`id`,`created`,`modified`,`deleted`,`name`) values (9,0,0,'no','Google');";
                queries.Add(query);
                query = "insert  into `hear_about_us`(`id`,`created`,`modified`,`deleted`,`name`) values (10,0,0,'no','Other');";
                queries.Add(query);
                //leads 
                query = "UPDATE leads SET `hear_about_us` = 1 WHERE `lead_source` = 'Radio';";
                queries.Add(query);
                query = "UPDATE leads SET `hear_about_us` = 2 WHERE `lead_source` = 'Newspaper';";
                queries.Add(query);
                query = "UPDATE leads SET `hear_about_us` = 3 WHERE `lead_source` = 'Internet';";
                queries.Add(query);
                query = "UPDATE leads SET `hear_about_us` = 4 WHERE `lead_source` = 'Magazine';";
                queries.Add(query);
                query = "UPDATE leads SET `hear_about_us` = 5 WHERE `lead_source` = 'Email';";
                queries.Add(query);
                query = "UPDATE leads SET `hear_about_us` = 6 WHERE `lead_source` = 'Refferal';";
                queries.Add(query);
                query = "UPDATE leads SET `hear_about_us` = 7 WHERE `lead_source` = 'Phone Book';";
                queries.Add(query);
                query = "UPDATE leads SET `hear_about_us` = 8 WHERE `lead_source` = 'TV';";
                queries.Add(query);
                query = "UPDATE leads SET `hear_about_us` = 9 WHERE `lead_source` = 'Google';";
                queries.Add(query);
                query = "UPDATE leads SET `hear_about_us` = 10 WHERE `lead_source` = 'Other';";
                queries.Add(query);

            }
            if (this.glob.version < 22)
            {
                query = "UPDATE `global` SET `version` = 22;";
                queries.Add(query);
            }
            // Creates the client table, then alters it in the same batch to add street_type. It
            // also gives leads and jobcard a client column that defaults to 0.
            if (this.glob.version < 23)
            {
                query = "create table `client`( ";
                query = query + "`id` int(11) NOT NULL AUTO_INCREMENT , ";
                query = query + "`created` bigint(50) NOT NULL , ";
                query = query + "`modified` bigint(50) NOT NULL , ";
                query = query + "`deleted` varchar(50) NOT NULL , ";
                query = query + "`title` varchar(150) NOT NULL , ";
                query = query + " `name` varchar(150) NOT NULL , ";
                query = query + "`surname` varchar(150) NOT NULL , ";
                query = query + "`telh` varchar(150) NOT NULL , ";
                query = query + "`telw` varchar(150) NOT NULL , ";
                query = query + "`telc` varchar(150) NOT NULL , ";
                query = query + "`email` varchar(150) NOT NULL , ";
                query = query + "`number` varchar(150) NOT NULL , ";
                query = query + "`street` varchar(150) NOT NULL , ";
                query = query + "`complex` varchar(150) NOT NULL , ";
                query = query + " `area` varchar(150) NOT NULL , ";
                query = query + " `suburb` varchar(150) NOT NULL , ";
                query = query + "`vat` varchar(150) NOT NULL , ";
                query = query + "`address` text NOT NULL , ";
                query = query + " `home_type` varchar(150) NOT NULL , ";
                query = query + "`residential_commercial` varchar(150) NOT NULL , ";
                query = query + "PRIMARY KEY (`id`))";
                queries.Add(query);
                query = "alter table `client` add column `street_type` varchar(150) NOT NULL after `residential_commercial`";
                queries.Add(query);
                query = "UPDATE `global` SET `version` = 23;";
                queries.Add(query);
                query = "ALTER TABLE `leads` ADD COLUMN `client` INT(11) DEFAULT '0' NOT NULL AFTER `hear_about_us`;";
                queries.Add(query);
                query = "ALTER TABLE `jobcard` ADD COLUMN `client` INT(11) DEFAULT '0' NOT NULL AFTER `total_fu`; ";
                queries.Add(query);
                query = "ALTER TABLE `jobcard` ADD COLUMN `advanced` DOUBLE DEFAULT '0' NOT NULL AFTER `client`; ";
                queries.Add(query);
            }
            // Adds the settings flag use_new_ordering and the per-card new_order column.
            // dispatchOrders reads new_order in one of its selection conditions.
            if (this.glob.version < 24)
            {
                query = "UPDATE `global` SET `version` = 24;";
                queries.Add(query);
                query = "ALTER TABLE `global` ADD COLUMN `use_new_ordering` INT(3) DEFAULT '0' NOT NULL AFTER `use_builder_schedule`; ";
                queries.Add(query);
                query = "ALTER TABLE `jobcard` ADD COLUMN `new_order` INT(3) DEFAULT '0' NOT NULL AFTER `advanced`; ";
                queries.Add(query);
            }
            if (this.glob.version < 25)
            {
                query = "ALTER TABLE `jobcard` CHANGE `residential_or_commercial` `residential_or_commercial` VARCHAR(100) NOT NULL; ";
                queries.Add(query);
                query = "UPDATE `global` SET `version` = 25;";
                queries.Add(query);
            }
            if (this.glob.version < 26)
            {
                query = "ALTER TABLE `employee` ADD COLUMN `remove_stock_after_save` INT(3) DEFAULT '0' NOT NULL AFTER `remove_dates`;";
                queries.Add(query);
                query = "UPDATE `global` SET `version` = 26;";
                queries.Add(query);
            }
            if (this.glob.version < 27)
            {
                query = "ALTER TABLE `jobcard` ADD COLUMN `advanced_date` VARCHAR(100) NOT NULL AFTER `new_order`;";
                queries.Add(query);
                query = "UPDATE `global` SET `version` = 27;";
                queries.Add(query);
            }
            if (this.glob.version < 28)
            {
                query = "ALTER TABLE `stock` ADD COLUMN `profit_only` INT(3) DEFAULT '0' NOT NULL AFTER `rubble`;";
                queries.Add(query);
                query = "UPDATE `global` SET `version` = 28;";
                queries.Add(query);
            }
            // Adds balanced_remaining to jobcard and creates stock_as_is. Its columns match the
            // fields that returnstockasis copies into a stock_as_is object, plus a job_id link.
            if (this.glob.version < 29)
            {
                query = "ALTER TABLE `jobcard` ADD COLUMN `balanced_remaining` DECIMAL DEFAULT '0' NOT NULL AFTER `advanced_date`;";
                queries.Add(query);
                query = "CREATE TABLE `stock_as_is` (";
                query = query + "`id` int(100) NOT NULL auto_increment,";
                query = query + "`created` bigint(20) NOT NULL default '0',";
                query = query + "`modified` bigint(20) NOT NULL default '0',";
                query = query + "`deleted` varchar(20) NOT NULL default '',";
                query = query + "`supplier` int(100) NOT NULL default '0',";
                query = query + "`stock_code` varchar(100) NOT NULL default '',";
                query = query + "`type` varchar(100) NOT NULL default '',";
                query = query + "`colour` varchar(100) NOT NULL default '',";
                query = query + "`size` varchar(255) NOT NULL default '',";
                query = query + "`comments` text NOT NULL,";
                query = query + "`bricks_per_square_metre` double NOT NULL default '0',";
                query = query + "`price_per_1000_bricks` double NOT NULL default '0',";
                query = query + "`bricks_in_pallet` double NOT NULL default '0',";
                query = query + "`wastage` int(5) NOT NULL default '0',";
                query = query + "`brick_price_type` varchar(100) NOT NULL default '',";
                query = query + "`stock_type` int(100) NOT NULL default '0',";
                query = query + "`labour_rate_type` int(100) NOT NULL default '0',";
                query = query + "`brick_type` varchar(100) NOT NULL default '',";
                query = query + "`special` int(10) NOT NULL default '0',";
                query = query + "`unavailable` int(10) NOT NULL default '0',";
                query = query + "`print_on_list` int(10) NOT NULL default '0',";
                query = query + "`can_place_order` int(10) NOT NULL default '0',";
                query = query + "`discontinued` int(10) NOT NULL default '0',";
                query = query + "`with_effect_from` varchar(100) NOT NULL default '',";
                query = query + "`special_expires` varchar(100) NOT NULL default '',";
                query = query + "`rands_labour` double NOT NULL default '0',";
                query = query + "`rands_brick` double NOT NULL default '0',";
                query = query + "`rands_wastage_amount_in_rands` double NOT NULL default '0',";
                query = query + "`rands_cartage` double NOT NULL default '0',";
                query = query + "`last_updated` varchar(100) NOT NULL default '',";
                query = query + "`commercial_rands_labour` double NOT NULL default '0',";
                query = query + "`commercial_rands_cartage` double NOT NULL default '0',";
                query = query + "`name` varchar(100) NOT NULL default '',";
                query = query + "`profit` double NOT NULL default '0',";
                query = query + "`price_at_0` double NOT NULL default '0',";
                query = query + "`price_at_5` double NOT NULL default '0',";
                query = query + "`price_at_10` double NOT NULL default '0',";
                query = query + "`price_at_15` double NOT NULL default '0',";
                query = query + "`comm_price` double NOT NULL default '0',";
                query = query + "`automatic` int(3) NOT NULL default '0',";
                query = query + "`extra_commission` double NOT NULL default '0',";
                query = query + "`petrol` int(3) NOT NULL default '0',";
                query = query + "`cartage_stock` int(3) NOT NULL default '0',";
                query = query + "`rubble` int(3) NOT NULL default '0',";
                query = query + "`profit_only` int(3) NOT NULL default '0',";
                query = query + "`job_id` int(11) NOT NULL default '0',";
                query = query + "`commercial_rands_per_m2` double NOT NULL default '0',";
                query = query + "`residential_percent_zero` double NOT NULL default '0',";
                query = query + "`residential_percent_five` double NOT NULL default '0',";
                query = query + "`residential_percent_ten` double NOT NULL default '0',";
                query = query + "`residential_percent_fifteen` double NOT NULL default '0',";
                query = query + "`funds` double NOT NULL default '0',";
                query = query + "`construction` double NOT NULL default '0',";
                query = query + "`commercial_funds` double NOT NULL default '0',";
                query = query + "`commercial_construction` double NOT NULL default '0',";
                query = query + "`over_ride_percent_zero` double NOT NULL default '0',";
                query = query + "`over_ride_percent_five` double NOT NULL default '0',";
                query = query + "`over_ride_percent_ten` double NOT NULL default '0',";
                query = query + "`over_ride_percent_fifteen` double NOT NULL default '0',";
                query = query + "`over_ride_commercial` double NOT NULL default '0',";
                query = query + "`commercial_comm` double NOT NULL default '0',";
                query = query + "`comm_percent_zero` double NOT NULL default '0',";
                query = query + "`comm_percent_five` double NOT NULL default '0',";
                query = query + "`comm_percent_ten` double NOT NULL default '0',";
                query = query + "`comm_percent_fifteen` double NOT NULL default '0',";
                query = query + "PRIMARY KEY  (`id`)";
                query = query + ") ENGINE=InnoDB DEFAULT CHARSET=latin1;";
                queries.Add(query);
                query = "UPDATE `global` SET `version` = 29;";
                queries.Add(query);
            }
            // Changes balanced_remaining from the DECIMAL type given in the previous block to
            // FLOAT.
            if (this.glob.version < 30)
            {
                query = "ALTER TABLE `jobcard` CHANGE `balanced_remaining` `balanced_remaining` FLOAT DEFAULT '0' NOT NULL; ";
                queries.Add(query);
                query = "UPDATE `global` SET `version` = 30;";
                queries.Add(query);
            }

            // repair_jobcard is a flag on jobcard. dispatchOrders selects open repair cards
            // through it together with repair_completed and repair_canceled.
            if (this.glob.version < 31)
            {
                query = "ALTER TABLE `jobcard` ADD COLUMN `repair_jobcard` INT(3) DEFAULT '0' NULL AFTER `balanced_remaining`;";
                queries.Add(query);
                query = "UPDATE `global` SET `version` = 31;";
                queries.Add(query);
                // CREATE TABLE ... SELECT ... WHERE 1 = 0 copies the column list of jobs into
                // repair_jobs without copying any rows, because the condition is never true. The
                // key is declared inline on id.
                query = "CREATE TABLE `repair_jobs` ( PRIMARY KEY(`id`) )ENGINE=INNODB COLLATE = latin1_swedish_ci COMMENT = '' SELECT `id`, `created`, `modified`, `deleted`, `order`, `discount`, `stock`, `stock_code`, `total_price`, `rands_labour`, `rands_brick`, `rands_wastage_amount_in_rands`, `rands_cartage`, `rands_funds`, `rands_construction`, `rands_commission`, `rands_override`, `rands_profit`, `rands_over`, `completed`, `stock_type`, `squares_sold`, `squares_to_order`, `bricks_to_order`, `quantity`, `wastage_quantity`, `stock_to_order_price`, `petrol_amount`, `sold_at`, `actual_comm`, `actual_override`, `actual_profit`, `balanced_to_percent`, `balanced_to_new_job_price`, `actual_sold_at`, `fu` FROM `jobs` WHERE 1 = 0;";
                queries.Add(query);

                // Adds company_metres after actual_metres and also redefines actual_metres as a
                // NOT NULL double with a default of 0.
                query = "ALTER TABLE `jobcard` ADD COLUMN `company_metres` DOUBLE DEFAULT '0' NULL AFTER `actual_metres`, CHANGE `actual_metres` `actual_metres` DOUBLE DEFAULT '0' NOT NULL;";
                queries.Add(query);
            }

            // Adds the repair date, status and comment columns to jobcard. The following
            // statements in this block rely on them.
            if (this.glob.version < 32)
            {
                query = "ALTER TABLE `jobcard` ADD COLUMN `repair_start` VARCHAR(100) NOT NULL AFTER `repair_jobcard`, ADD COLUMN `repair_complete` VARCHAR(100) NOT NULL AFTER `repair_start`, ADD COLUMN `repair_completed` INT(11) DEFAULT '0' NULL AFTER `repair_complete`, ADD COLUMN `repair_canceled` INT(11) DEFAULT '0' NULL AFTER `repair_completed`;";
                queries.Add(query);
                query = "UPDATE `global` SET `version` = 32;";
                queries.Add(query);
                // Makes id auto-incrementing on the repair_jobs table cloned in the previous
                // block, so new repair job rows get generated ids.
                query = "ALTER TABLE `repair_jobs` CHANGE `id` `id` INT(100) NOT NULL AUTO_INCREMENT; ";
                queries.Add(query);
                query = "ALTER TABLE `jobcard` ADD COLUMN `repair_comments` TEXT NOT NULL AFTER `repair_canceled`;";
                queries.Add(query); 
                // Clones the full jobcard column list into repair_jobcard, again with no rows. It
                // includes the repair columns added just above in this block, so this statement
                // must follow them.
                query = "CREATE TABLE `repair_jobcard` ( PRIMARY KEY(`id`) )ENGINE=INNODB COLLATE = latin1_swedish_ci COMMENT = '' SELECT `id`, `created`, `modified`, `deleted`, `area_to_pave`, `location`, `loaded_by`, `loaded_date`, `allocated_to`, `allocated_to_employee_id`, `appointment_date`, `complete`, `comment`, `title`, `first_names`, `surname`, `street_number`, `street_name`, `street_type`, `complex_name`, `suburb`, `town`, `home_type`, `home_tel`, `work_tel`, `cell_tel`, `vat_number`, `address`, `email_address`, `residential_or_commercial`, `lead`, `amount_outstanding`, `area_m_to_pave`, `builders`, `deposit`, `contract_date`, `approval_date`, `bricks_on_site_date`, `starting_date`, `completion_date`, `pending_until_date`, `due_date`, `guarantee_from_date`, `guarantee_to_date`, `builder_invoiced`, `sales_rep_invoiced`, `payment_due`, `payment_made`, `contract_price`, `paving_total`, `extra_total`, `sale_price`, `vat`, `paving_com`, `extra_com`, `over_quote_com`, `total_com`, `salvage_metres`, `actual_metres`, `company_metres`, `difference_metres`, `discount`, `lead_source`, `extra_approved`, `sign_off_apporved`, `petrol_paid`, `actual_comments`, `extra_cartage`, `extra_brick_added`, `profit`, `override_amount`, `date_created`, `override_paid`, `approved_extra_amount`, `total_deductions`, `construction_allocated_to`, `total_construction`, `total_funds`, `locked`, `petrol_paid_date`, `builder_paid_date`, `override_paid_date`, `sales_rep_paid_date`, `est_start_date`, `est_completion_date`, `est_start_deposit`, `est_completion_final_payment`, `cash_flow_comments`, `cartage_profit`, `brick_profit`, `construction_paid`, `construction_paid_date`, `funds_paid`, `funds_paid_date`, `est_actual_deposit`, `est_actual_final_payment`, `total_fu`, `client`, `advanced`, `new_order`, `advanced_date`, `balanced_remaining`, `repair_jobcard`, `repair_start`, `repair_complete`, `repair_completed`, `repair_canceled`, `repair_comments` FROM `jobcard` WHERE 1 = 0; ";
                queries.Add(query);
                // Links each repair card to the job card it belongs to. The default of 0 means no
                // link.
                query = "ALTER TABLE `repair_jobcard` ADD COLUMN `jobcard_id` INT(11) DEFAULT '0' NULL AFTER `repair_comments`; ";
                queries.Add(query);
                query = "ALTER TABLE `supplier` ADD COLUMN `specials` INT(3) DEFAULT '0' NOT NULL AFTER `email2`; ";
                queries.Add(query);
                // These special_* columns feed returnstockasis, which uses them instead of the
                // profit rates when a stock item's special flag is not 0. brick_only_special,
                // brick_special_price and brick_special_wastage decide its choice of brick and
                // wastage amounts.
                query = "ALTER TABLE `stock` ADD COLUMN `special_comm` DOUBLE DEFAULT '0' NOT NULL AFTER `profit_only`, ADD COLUMN `special_prof` DOUBLE DEFAULT '0' NOT NULL AFTER `special_comm`, ADD COLUMN `special_over` DOUBLE DEFAULT '0' NOT NULL AFTER `special_prof`, ADD COLUMN `special_cons` DOUBLE DEFAULT '0' NOT NULL AFTER `special_over`, CHANGE `comm_price` `comm_price` DOUBLE DEFAULT '0' NOT NULL;";
                queries.Add(query);
                query = "ALTER TABLE `stock` ADD COLUMN `brick_only_special` INT(3) DEFAULT '0' NOT NULL AFTER `special_cons`, ADD COLUMN `brick_special_wastage` DOUBLE DEFAULT '0' NOT NULL AFTER `brick_only_special`, ADD COLUMN `brick_special_price` DOUBLE DEFAULT '0' NOT NULL AFTER `brick_special_wastage`;";
                queries.Add(query);
                query = "ALTER TABLE `jobcard` CHANGE `company_metres` `company_metres` DOUBLE DEFAULT '0' NOT NULL, CHANGE `repair_jobcard` `repair_jobcard` INT(3) DEFAULT '0' NOT NULL, CHANGE `repair_completed` `repair_completed` INT(11) DEFAULT '0' NOT NULL, CHANGE `repair_canceled` `repair_canceled` INT(11) DEFAULT '0' NOT NULL, CHANGE `repair_comments` `repair_comments` TEXT CHARACTER SET latin1 COLLATE latin1_swedish_ci NOT NULL; ";
                queries.Add(query);

            }
            // Adds the five address lines, the VAT number and the bank details to global, and
            // gives email_address a default of ''.
            if (this.glob.version < 33)
            {
                query = "ALTER TABLE `global` ADD COLUMN `address_1` VARCHAR(255) NOT NULL AFTER `use_new_ordering`, ADD COLUMN `address_2` VARCHAR(255) NOT NULL AFTER `address_1`, ADD COLUMN `address_3` VARCHAR(255) NOT NULL AFTER `address_2`, ADD COLUMN `address_4` VARCHAR(255) NOT NULL AFTER `address_3`, ADD COLUMN `address_5` VARCHAR(255) NOT NULL AFTER `address_4`, CHANGE `email_address` `email_address` VARCHAR(255) DEFAULT '' NOT NULL;";
                queries.Add(query);
                query = "UPDATE `global` SET `version` = 33;";
                queries.Add(query);
                query = "ALTER TABLE `global` ADD COLUMN `vat_num` VARCHAR(255) NOT NULL AFTER `address_5`;";
                queries.Add(query);
                query = "ALTER TABLE `global` ADD COLUMN `bank_details` TEXT NOT NULL AFTER `vat_num`;";
                queries.Add(query);
            }
            // Creates the per-card sales rep payment table and adds an advanced column to it and a
            // salesrepid column to jobcard.
            if (this.glob.version < 34)
            {
                query = "CREATE TABLE `Sales_Rep_Payments`( `id` INT(11) NOT NULL AUTO_INCREMENT , `created` BIGINT(50) NOT NULL , `modified` BIGINT(50) NOT NULL , `deleted` VARCHAR(50) NOT NULL DEFAULT 'no' , `sr_id` INT NOT NULL , `date_paid` VARCHAR(100) NOT NULL , `amount` VARCHAR(50) NOT NULL , `jobcard` INT(11) NOT NULL , PRIMARY KEY (`id`) ); ";
                queries.Add(query);
                query = "UPDATE `global` SET `version` = 34;";
                queries.Add(query);
                query = "ALTER TABLE `sales_rep_payments` ADD COLUMN `advanced` VARCHAR(50) NOT NULL AFTER `jobcard`; ";
                queries.Add(query);
                query = "ALTER TABLE `jobcard` ADD COLUMN `salesrepid` INT(11) NOT NULL AFTER `repair_comments`;";
                queries.Add(query);
            }
            // efile stores whole files as longblob rows, tied to a job card and typed by an
            // integer.
            if (this.glob.version < 35)
            {
                query = "CREATE TABLE `efile` (`id` int(100) NOT NULL auto_increment,`created` bigint(100) NOT NULL default '0',`modified` bigint(100) NOT NULL default '0',`deleted` varchar(100) NOT NULL default '',`jobcard` int(11) NOT NULL,`type` int(11) NOT NULL default '0',`file` longblob NOT NULL,`extension` varchar(100) NOT NULL,`file_name` varchar(250) NOT NULL,`date` varchar(250) NOT NULL,PRIMARY KEY  (`id`))";
                queries.Add(query);
                query = "UPDATE `global` SET `version` = 35;";
                queries.Add(query);
            }
            if (this.glob.version < 36)
            {
                query = "UPDATE `global` SET `version` = 36;";
                queries.Add(query);
            }
            if (this.glob.version < 37)
            {
                query = "CREATE TABLE `efile` (`id` int(100) NOT NULL auto_increment,`created` bigint(100) NOT NULL default '0',`modified` bigint(100) NOT NULL default '0',`deleted` varchar(100) NOT NULL default '',`jobcard` int(11) NOT NULL,`type` int(11) NOT NULL default '0',`file` longblob NOT NULL,`extension` varchar(100) NOT NULL,`file_name` varchar(250) NOT NULL,`date` varchar(250) NOT NULL,PRIMARY KEY  (`id`))";
                queries.Add(query);
                query = "ALTER TABLE `stock` ADD COLUMN `date_changed` VARCHAR(100) NOT NULL AFTER `brick_special_price`; ";
                queries.Add(query);
                query = "ALTER TABLE `jobcard` ADD COLUMN `manual_fu` INT(3) DEFAULT '0' NOT NULL AFTER `salesrepid`, ADD COLUMN `fu_amount` DOUBLE DEFAULT '0' NOT NULL AFTER `manual_fu`; ";
                queries.Add(query);
                query = "ALTER TABLE `employee` ADD COLUMN `builder_link` INT(3) DEFAULT '0' NOT NULL AFTER `remove_stock_after_save`, ADD COLUMN `builders_hour_rate` DOUBLE DEFAULT '0' NOT NULL AFTER `builder_link`, ADD COLUMN `can_edit_extra` INT(3) DEFAULT '0' NOT NULL AFTER `builders_hour_rate`;";
                queries.Add(query);
                query = "ALTER TABLE `leads` ADD COLUMN `non_lead` INT(3) DEFAULT '0' NOT NULL AFTER `client`; ";
                queries.Add(query);
                query = "UPDATE `global` SET `version` = 37;";
                queries.Add(query);

            }
            // Creates the payments table, widens employee email, and adds the new-order quantity,
            // price, name and email columns to order_stock. It also adds an override percentage to
            // jobcard and override-extra and cartage flags to stock.
            if (this.glob.version < 38)
            {

                query = "CREATE TABLE `payments` (`id` int(100) NOT NULL auto_increment,`created` bigint(100) NOT NULL default '0',`modified` bigint(100) NOT NULL default '0',`deleted` varchar(100) NOT NULL default '',`jobcard` int(11) NOT NULL default '0',`date` varchar(180) NOT NULL,`amount` double NOT NULL default '0',`contract` double NOT NULL default '0',`employee` varchar(255) NOT NULL default '',PRIMARY KEY  (`id`)) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
                queries.Add(query);
                query = "ALTER TABLE `employee` CHANGE `email` `email` VARCHAR(200) CHARACTER SET latin1 COLLATE latin1_swedish_ci DEFAULT '' NOT NULL;";
                queries.Add(query);
                query = "ALTER TABLE `order_stock` ADD COLUMN `extra_new_quantity` DOUBLE NOT NULL AFTER `is_rubble`, ADD COLUMN `extra_new_price` DOUBLE NOT NULL AFTER `extra_new_quantity`, ADD COLUMN `is_new_per_thousand` INT(3) DEFAULT '0' NOT NULL AFTER `extra_new_price`,ADD COLUMN new_name TEXT NOT NULL AFTER extra_new_price,ADD COLUMN new_email TEXT NOT NULL AFTER new_name;";
                queries.Add(query);
                query = "ALTER TABLE `order_stock` CHANGE `extra_new_quantity` `extra_new_quantity` DOUBLE DEFAULT '0' NOT NULL, CHANGE `extra_new_price` `extra_new_price` DOUBLE DEFAULT '0' NOT NULL;";
                queries.Add(query);
                query = "ALTER TABLE `order_stock` ADD COLUMN `extra_new_quantity` DOUBLE NOT NULL AFTER `is_rubble`, ADD COLUMN `extra_new_price` DOUBLE NOT NULL AFTER `extra_new_quantity`, ADD COLUMN `is_new_per_thousand` INT(3) DEFAULT '0' NOT NULL AFTER `extra_new_price`,ADD COLUMN new_name TEXT NOT NULL AFTER extra_new_price,ADD COLUMN new_email TEXT NOT NULL AFTER new_name;";
                queries.Add(query);
                query = "ALTER TABLE `order_stock` CHANGE `extra_new_quantity` `extra_new_quantity` DOUBLE DEFAULT '0' NOT NULL, CHANGE `extra_new_price` `extra_new_price` DOUBLE DEFAULT '0' NOT NULL;";
                queries.Add(query);
                query = "ALTER TABLE `employee` ADD COLUMN `can_edit_extra` INT(3) DEFAULT '0' NOT NULL AFTER `builders_hour_rate`;";
                queries.Add(query);
                query = "CREATE TABLE `payments` ( PRIMARY KEY(`id`) )ENGINE=INNODB COLLATE = latin1_swedish_ci COMMENT = '' SELECT `id`, `created`, `modified`, `deleted`, `jobcard` FROM `efile` WHERE 1 = 0;";
                queries.Add(query);
                query = "ALTER TABLE `payments` ADD COLUMN `date` VARCHAR(180) NOT NULL AFTER `jobcard`;";              
                queries.Add(query);
                query = "ALTER TABLE `payments` ADD COLUMN `amount` DOUBLE DEFAULT '0' NOT NULL AFTER `date`;";
                queries.Add(query);
                query = "ALTER TABLE `payments` ADD COLUMN `contract` DOUBLE DEFAULT '0' NOT NULL AFTER `amount`, ADD COLUMN `employee` VARCHAR(255) DEFAULT '' NOT NULL AFTER `contract`;";
                queries.Add(query);
                query = "alter table `jobcard` add column `overide_percent` double DEFAULT '0' NOT NULL after `fu_amount`;";
                queries.Add(query);
                query = "ALTER TABLE stock ADD COLUMN rands_override_extra double DEFAULT 0 NOT NULL AFTER date_changed;";
                queries.Add(query);
                query = "ALTER TABLE stock ADD COLUMN is_cartage INT(3) DEFAULT 0 NOT NULL AFTER rands_override_extra;";
                queries.Add(query);
                query = "UPDATE `global` SET `version` = 38;";
                queries.Add(query);

            }
            if (this.glob.version < 39)
            {
                query = "CREATE TABLE `payments` (`id` INT(100) NOT NULL DEFAULT '0',`created` BIGINT(100) NOT NULL DEFAULT '0',`modified` BIGINT(100) NOT NULL DEFAULT '0',`deleted` VARCHAR(100) NOT NULL DEFAULT '',`jobcard` INT(11) NOT NULL DEFAULT '0',`date` VARCHAR(180) NOT NULL,`amount` DOUBLE NOT NULL DEFAULT '0',`contract` DOUBLE NOT NULL DEFAULT '0',`employee` VARCHAR(255) NOT NULL DEFAULT '',PRIMARY KEY  (`id`)) ENGINE=INNODB DEFAULT CHARSET=latin1;";
                queries.Add(query);
                query = "UPDATE `global` SET `version` = 39;";
                queries.Add(query);
            }

            if (this.glob.version < 40)
            {
                query = "ALTER TABLE `order_stock` ADD COLUMN `truck_size` VARCHAR(244) NOT NULL AFTER `is_new_per_thousand`;";
                queries.Add(query);
                query = "UPDATE `global` SET `version` = 40;";
                queries.Add(query);
            }

            // The guard jumps from 40 to 101, so any stored version from 40 to 100 runs this block
            // and the one below. It adds vo and vo_job, plus the vo_jobcard column that
            // dispatchOrders uses to link VO cards to their parent card.
            if (this.glob.version < 101)
            {
                query = " CREATE TABLE `vo` (`id` int(11) NOT NULL auto_increment,`created` bigint(50) NOT NULL default '0',`modified` bigint(50) NOT NULL default '0',`deleted` varchar(50) NOT NULL default '',`jobcard` int(11) NOT NULL default '0',`contract_price` double NOT NULL default '0',PRIMARY KEY  (`id`)) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
                queries.Add(query);
                query = "CREATE TABLE `vo_job` (`id` int(11) NOT NULL auto_increment,`created` bigint(50) NOT NULL default '0',`modified` bigint(50) NOT NULL default '0',`deleted` varchar(50) NOT NULL default '',`price` double NOT NULL,`vo` int(11) NOT NULL default '0',`order` int(11) NOT NULL default '0',`stock` int(11) NOT NULL default '0',`stock_code` varchar(200) NOT NULL,`rands_labour` double NOT NULL default '0',`rands_brick` double NOT NULL default '0',`rands_cartage` double NOT NULL default '0',`quantity` double NOT NULL default '0',`converted_fu` int(3) NOT NULL default '0',`altered` double NOT NULL default '0',`wastage` double NOT NULL default '0',`funds` double NOT NULL default '0',`construction` double NOT NULL default '0',`comm` double NOT NULL default '0',`over` double NOT NULL default '0',`prof` double NOT NULL default '0',`balanced_to_percent` double NOT NULL default '0',`balanced_to_new_job_price` double NOT NULL default '0',`extra_stock` int(11) NOT NULL default '0',`discount` double NOT NULL default '0',`actual_comm` double NOT NULL default '0',`actual_override` double NOT NULL default '0',`actual_profit` double NOT NULL default '0',`price_0` double NOT NULL default '0',`price_5` double NOT NULL default '0',`price_10` double NOT NULL default '0',`price_15` double NOT NULL default '0',`comm_0` double NOT NULL default '0',`comm_5` double NOT NULL default '0',`comm_10` double NOT NULL default '0',`comm_15` double NOT NULL default '0',`over_0` double NOT NULL default '0',`over_5` double NOT NULL default '0',`over_10` double NOT NULL default '0',`over_15` double NOT NULL default '0',`prof_0` double NOT NULL default '0',`prof_5` double NOT NULL default '0',`prof_10` double NOT NULL default '0',`prof_15` double NOT NULL default '0',PRIMARY KEY  (`id`)) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
                queries.Add(query);
                query = "ALTER TABLE `order_stock` ADD COLUMN `split_ordered` INT(3) DEFAULT '0' NOT NULL AFTER `truck_size`, ADD COLUMN `is_ghost` INT(3) DEFAULT '0' NOT NULL AFTER `split_ordered`, ADD COLUMN `ghost_created` INT(11) DEFAULT '0' NOT NULL AFTER `is_ghost`, ADD COLUMN `bought_price` DOUBLE DEFAULT '0' NOT NULL AFTER `ghost_created`, ADD COLUMN `vo_job` INT(3) DEFAULT '0' NOT NULL AFTER `bought_price`; ";
                queries.Add(query);
                query = "ALTER TABLE `jobcard` ADD COLUMN `tbo` DOUBLE DEFAULT '0' NOT NULL AFTER `overide_percent`, ADD COLUMN `tbo_prof` DOUBLE DEFAULT '0' NOT NULL AFTER `tbo`, ADD COLUMN `vo_quantity` DOUBLE DEFAULT '0' NOT NULL AFTER `tbo_prof`, ADD COLUMN `vo_price` DOUBLE DEFAULT '0' NOT NULL AFTER `vo_quantity`, ADD COLUMN `is_vo` INT(3) DEFAULT '0' NOT NULL AFTER `vo_price`, ADD COLUMN `vo_jobcard` INT(11) DEFAULT '0' NOT NULL AFTER `is_vo`; ";
                queries.Add(query);
                query = "ALTER TABLE `employee` ADD COLUMN `builder_link` INT(3) DEFAULT '0' NOT NULL AFTER `remove_stock_after_save`, ADD COLUMN `builders_hour_rate` DOUBLE DEFAULT '0' NOT NULL AFTER `builder_link`, ADD COLUMN `can_edit_extra` INT(3) DEFAULT '0' NOT NULL AFTER `builders_hour_rate`;";
                queries.Add(query);
                query = "ALTER TABLE `leads` ADD COLUMN `non_lead` INT(3) DEFAULT '0' NOT NULL AFTER `client`; ";
                queries.Add(query);
                query = "ALTER TABLE `stock` ADD COLUMN `allocated_to` INT(3) DEFAULT '0' NULL AFTER `is_cartage`;";
                queries.Add(query);
                query = "ALTER TABLE `jobs` ADD COLUMN `allocated_to` INT(3) DEFAULT '0' NULL AFTER `fu`; ";
                queries.Add(query);
                query = "ALTER TABLE `builder_payments` ADD COLUMN `extra_job` INT(3) DEFAULT '0' NOT NULL AFTER `sand`; ";
                queries.Add(query);
                query = "ALTER TABLE `jobs` ADD COLUMN `labour_paid` INT(3) DEFAULT '0' NOT NULL AFTER `allocated_to`, ADD COLUMN `labour_amount` DOUBLE DEFAULT '0' NOT NULL AFTER `labour_paid`, CHANGE `allocated_to` `allocated_to` INT(3) DEFAULT '0' NOT NULL;";
                queries.Add(query);
                query = "ALTER TABLE `jobcard` ADD COLUMN `is_company` INT(3) DEFAULT '0' NOT NULL AFTER `vo_jobcard`, ADD COLUMN `company_name` TEXT NOT NULL AFTER `is_company`; ";
                queries.Add(query);
                query = "ALTER TABLE `leads` ADD COLUMN `is_company` INT(3) DEFAULT '0' NOT NULL AFTER `non_lead`, ADD COLUMN `company_name` TEXT NOT NULL AFTER `is_company`; ";
                queries.Add(query);
                query = "ALTER TABLE `jobs` ADD COLUMN `excl_vat` INT(3) DEFAULT '0' NOT NULL AFTER `labour_amount`; ";
                queries.Add(query);
                query = "UPDATE `global` SET `version` = 101;";
                queries.Add(query);

            }
            // Adds the seal flag to both jobcard and stock and raises the stored version to the
            // current target.
            if (this.glob.version < 102) {
                query = "ALTER TABLE `jobcard` ADD COLUMN `seal` INT(3) DEFAULT '0' NOT NULL AFTER `company_name`;";
                queries.Add(query);
                query = "ALTER TABLE `stock` ADD COLUMN `seal` INT(3) DEFAULT '0' NOT NULL AFTER `allocated_to`;";
                queries.Add(query);
                query = "UPDATE `global` SET `version` = 102;";
                queries.Add(query);
            }
            // Only the in-memory copy changes here. The stored row moves forward through the
            // UPDATE statements in the batch.
            this.glob.version = version;

            // When the stored version is already at or above every guard, the list is empty and
            // nothing is sent.
            if(queries.Count>0)
                RaldeVikCache.getCache().connect.RunUpdates(queries);

            // Reference tables load only after the batch, so they see the migrated columns.
            // Employees and suppliers are limited to rows not marked deleted, but stock is loaded
            // in full, deleted rows included.
            dispatchBeans(RaldeVikCache.getCache().connect.retrieveAll(new Employee(), "WHERE deleted = 'no'"));
            dispatchBeans(RaldeVikCache.getCache().connect.retrieveAll(new Supplier(), "WHERE deleted = 'no' order by supplier_name DESC"));
            dispatchBeans(RaldeVikCache.getCache().connect.retrieveAll(new Stock(), " Order by `type` asc"));
            dispatchBeans(RaldeVikCache.getCache().connect.retrieveAll(new Labour_Rate(), "WHERE id > 0"));
            dispatchBeans(RaldeVikCache.getCache().connect.retrieveAll(new Stock_Type(), "WHERE id > 0"));
            // Every Profit row is read, and the loop keeps the last one the query returns. With no
            // rows, profit keeps its earlier value, which is null on first start-up.
            ArrayList profits = RaldeVikCache.getCache().connect.retrieveAll(new Profit(), "");
            foreach (Profit p in profits)
            {
                profit = p;
            }
            // Must come after the supplier load, because it searches the suppliers table for one
            // named Extra.
            CreateSupplierForExtra();
            // Resets the refresh snapshot to now, so a later refresh fetches only rows modified
            // after these loads.
            millis = System.DateTime.Now.ToString("yyyyMMddHHmmssfff");
            dispatchBeans(RaldeVikCache.getCache().connect.retrieveAll(new Hear_about_us(), "WHERE id > 0"));
            // Clears the start-up flag. From now on dispatchBeans drops deleted leads unless
            // LeadTypeToCache is 2, and it stops adding to staticLeads.
            startingUp = 0;
        }

        /// <summary>
        /// Writes suppliers, Stock, leads, Orders and Jobs with BinaryFormatter to five .dat files
        /// in the process's current directory, replacing any existing files, and then records the
        /// snapshot in tm.dat. Each stream is closed before the next file is opened, and the
        /// finally block closes the last one. Any exception is swallowed. If one occurs, files
        /// written before it are replaced, later ones are untouched, and saveTime does not run.
        /// </summary>
        public void saveDatFiles()
        {
            BinaryFormatter serializer = new BinaryFormatter();
            // The first file is opened before the try. A failure to create sup.dat therefore
            // leaves this method as an exception instead of being swallowed.
            FileStream fs = new FileStream("sup.dat", FileMode.Create);
            BinaryFormatter formatter = new BinaryFormatter();
            try
            {
                formatter.Serialize(fs, this.suppliers);
                fs.Close();
                fs = new FileStream("stk.dat", FileMode.Create);
                formatter.Serialize(fs, this.Stock);
                fs.Close();
                fs = new FileStream("lds.dat", FileMode.Create);
                formatter.Serialize(fs, this.leads);
                fs.Close();
                fs = new FileStream("or.dat", FileMode.Create);
                formatter.Serialize(fs, this.Orders);
                fs.Close();
                fs = new FileStream("jbs.dat", FileMode.Create);
                formatter.Serialize(fs, this.Jobs);
                saveTime();
            }
            catch (Exception e)
            {
            }
            finally
            {
                fs.Close();
            }
        }
        /// <summary>
        /// Restores suppliers, Stock and leads from their .dat files, then Orders and Jobs through
        /// deserializeJobcards, then the snapshot through deserializeTime, which calls refresh at
        /// once. The result is a cache rebuilt from disk and then topped up with rows modified
        /// since the last save. A missing file throws out of this method, and the tables restored
        /// before it stay in place.
        /// </summary>
        public void deserializeDatFile()
        {
            FileStream fs = new FileStream("sup.dat", FileMode.Open);
            // Each file is read whole into a byte array and deserialised from a MemoryStream, so
            // the file handle is released before deserialising starts.
            byte[] arrayDoc = new byte[(int)fs.Length];
            fs.Read(arrayDoc, 0, arrayDoc.Length);
            fs.Close();
            BinaryFormatter formatter = new BinaryFormatter();
            MemoryStream memorystream = new MemoryStream(arrayDoc);
            this.suppliers = (Hashtable)formatter.Deserialize(memorystream);

            fs = new FileStream("stk.dat", FileMode.Open);
            arrayDoc = new byte[(int)fs.Length];
            fs.Read(arrayDoc, 0, arrayDoc.Length);
            fs.Close();
            formatter = new BinaryFormatter();
            memorystream = new MemoryStream(arrayDoc);
            this.Stock = (Hashtable)formatter.Deserialize(memorystream);

            fs = new FileStream("lds.dat", FileMode.Open);
            arrayDoc = new byte[(int)fs.Length];
            fs.Read(arrayDoc, 0, arrayDoc.Length);
            fs.Close();
            formatter = new BinaryFormatter();
            memorystream = new MemoryStream(arrayDoc);
            this.leads = (Hashtable)formatter.Deserialize(memorystream);
            deserializeJobcards();
            deserializeTime();
        }

        /// <summary>
        /// Loads Orders and Jobs only on the first call. alreadyrun becomes 1 after that, so later
        /// calls return without touching the tables. If reading throws, the flag stays 0 and the
        /// next call tries again.
        /// </summary>
        public void deserializeJobcards()
        {
            if (alreadyrun == 0)
            {
                FileStream fs = new FileStream("or.dat", FileMode.Open);
                byte[] arrayDoc = new byte[(int)fs.Length];
                fs.Read(arrayDoc, 0, arrayDoc.Length);
                fs.Close();
                BinaryFormatter formatter = new BinaryFormatter();
                MemoryStream memorystream = new MemoryStream(arrayDoc);
                this.Orders = (Hashtable)formatter.Deserialize(memorystream);

                fs = new FileStream("jbs.dat", FileMode.Open);
                arrayDoc = new byte[(int)fs.Length];
                fs.Read(arrayDoc, 0, arrayDoc.Length);
                fs.Close();
                formatter = new BinaryFormatter();
                memorystream = new MemoryStream(arrayDoc);
                this.Jobs = (Hashtable)formatter.Deserialize(memorystream);
            }
            alreadyrun = 1;
        }

        /// <summary>
        /// Saves the current millis snapshot to tm.dat inside a Last_Refresh object. The stream is
        /// closed even if serialising fails, but the exception still reaches the caller;
        /// saveDatFiles then swallows it.
        /// </summary>
        public void saveTime()
        {
            BinaryFormatter serializer = new BinaryFormatter();
            FileStream fs = new FileStream("tm.dat", FileMode.Create);
            BinaryFormatter formatter = new BinaryFormatter();
            try
            {
                Last_Refresh ls = new Last_Refresh();
                ls.time = millis;
                formatter.Serialize(fs, ls);
            }
            finally
            {
                fs.Close();
            }
        }

        /// <summary>
        /// Replaces millis with the saved snapshot and then refreshes. refresh therefore asks for
        /// rows modified after the .dat files were written, not after this process started.
        /// </summary>
        public void deserializeTime()
        {
            FileStream fs = new FileStream("tm.dat", FileMode.Open);
            byte[] arrayDoc = new byte[(int)fs.Length];
            fs.Read(arrayDoc, 0, arrayDoc.Length);
            fs.Close();
            BinaryFormatter formatter = new BinaryFormatter();
            MemoryStream memorystream = new MemoryStream(arrayDoc);
            Last_Refresh l = (Last_Refresh)formatter.Deserialize(memorystream);
            this.millis = l.time;
            refresh();
        }

        /// <summary>
        /// Reloads the working set of job cards. Orders and repairJobcards are emptied. Then the
        /// code fetches three groups: job cards matching any open-payment or open-work condition
        /// with their Jobs rows, open repair cards with their Repair_Jobs rows, and VO cards
        /// attached to the loaded cards. Jobs and RepairJobs are not cleared, so rows from earlier
        /// loads stay beside the new ones.
        /// </summary>
        public void dispatchOrders()
        {
            Orders.Clear();
            repairJobcards.Clear();
            // SQL binds AND before OR, so each line joined by OR is a separate alternative, and a
            // card qualifies if any one of them holds. The final ORDER BY sorts the whole result
            // by id, descending. The repair_jobcard and completion_date alternatives carry no
            // deleted test. Because Orders was just cleared, dispatchBeans adds every fetched card
            // as a new entry.
            String jobcardCondition = "WHERE ";
            jobcardCondition += "payment_due > 0 AND deleted = 'no' ";
            jobcardCondition += "OR ";
            jobcardCondition += "builder_invoiced = 0 AND deleted = 'no'  and complete = 0 ";
            jobcardCondition += "OR ";
            jobcardCondition += "sales_rep_invoiced = 0 AND deleted = 'no' and complete = 0 ";
            jobcardCondition += "OR ";
            jobcardCondition += "petrol_paid = 0  AND deleted = 'no' and complete = 0 ";
            jobcardCondition += "OR ";            
            jobcardCondition += "repair_jobcard = 1 AND repair_completed = 0 AND repair_canceled = 0 ";
            jobcardCondition += "OR ";
            // completion_date is compared as text with >=, not LIKE. The '%' is therefore part of
            // the compared string, not a wildcard.
            jobcardCondition += "complete = 0 and completion_date >= '2015-01-01%' and new_order > 1 ";
            jobcardCondition += "OR ";
            jobcardCondition += "override_paid = 0  AND deleted = 'no'  and complete = 0 ORDER by `id` DESC";
            ArrayList datajobcard = RaldeVikCache.getCache().connect.retrieveAll(new Jobcard(), jobcardCondition);
            // The -1 seed keeps the WHERE clause valid when no cards match. Example: cards 12 and
            // 15 give WHERE `order` = -1  or `order` = 12 AND deleted = 'no' or `order` = 15 AND
            // deleted = 'no'.
            String jobsarray = "WHERE `order` = -1 ";
            String jobids = "";
            foreach (Jobcard card in datajobcard) 
            {
                jobsarray = jobsarray + " or `order` = " + card.id.ToString() + " AND deleted = 'no'";
                // Builds a comma list of the loaded card ids for the VO query below. Example:
                // cards 12 and 15 give '12, 15, '.
                jobids = jobids + card.id.ToString() + ", ";
            }
            // Appending -1 takes care of the trailing comma and keeps the IN list non-empty when
            // no cards matched. Example: '12, 15, ' becomes '12, 15,  -1'.
            jobids += " -1";
            // Reverses the descending query result into ascending id order before the cards are
            // dispatched further down.
            datajobcard.Reverse();
            dispatchBeans(RaldeVikCache.getCache().connect.retrieveAll(new Jobs(), jobsarray));


            // Open repair cards: not deleted, not completed and not cancelled, newest first.
            string jobcardConditionRepair = "WHERE deleted = 'no' AND repair_completed = 0 AND repair_canceled = 0 ORDER by `id` DESC";
            ArrayList datajobcardRepair = RaldeVikCache.getCache().connect.retrieveAll(new Repair_Jobcard(), jobcardConditionRepair);
            String jobsarrayRepair = "WHERE `order` = -1 ";
            foreach (Repair_Jobcard card in datajobcardRepair)
            {
                jobsarrayRepair = jobsarrayRepair + " or `order` = " + card.id.ToString() + " AND deleted = 'no'";
            }

            // Repair rows are dispatched before the main cards, and in each group the job rows
            // come before their cards.
            dispatchBeans(RaldeVikCache.getCache().connect.retrieveAll(new Repair_Jobs(), jobsarrayRepair));
            dispatchBeans(datajobcardRepair);

            dispatchBeans(datajobcard);

            VoJobcards.Clear();
            // Fetches every card whose vo_jobcard points at one of the loaded card ids. With no
            // loaded cards, the IN list holds only -1.
            var voJobcards = RaldeVikCache.getCache().connect.retrieveAll(new Jobcard(), "WHERE vo_jobcard in ( " + jobids + ")");
            var voJobcardsnew = voJobcards.Cast < Jobcard>().ToList();
            // The writes run in parallel, so the lock is needed: a Hashtable allows only one
            // writer at a time. The key is the parent card id. If several VO cards share one
            // parent, which one remains can change from run to run.
            Parallel.ForEach(voJobcardsnew, st =>
                {
                   lock (VoJobcards)
                   {
                       VoJobcards[st.vo_jobcard] = (Jobcard)st;
                   }
                }
            );
        }

        /// <summary>
        /// Adds every non-deleted, incomplete card and its jobs on top of what the tables already
        /// hold, without clearing them. Repair_Jobs is queried with the same order-id filter, so
        /// repair rows whose order equals one of these card ids load too. Because of the `order` =
        /// 0 seed, rows with order 0 are included whatever their deleted flag.
        /// </summary>
        public void dispatchOrdersAll()
        {
            ArrayList datajobcard = RaldeVikCache.getCache().connect.retrieveAll(new Jobcard(), "WHERE deleted = 'no' AND complete = 0");
            String jobsarray = "WHERE `order` = 0 ";
            foreach (Jobcard card in datajobcard)
            {
                jobsarray = jobsarray + " or `order` = " + card.id.ToString() + " AND deleted = 'no'";
            }
            dispatchBeans(RaldeVikCache.getCache().connect.retrieveAll(new Jobs(), jobsarray));           
            dispatchBeans(RaldeVikCache.getCache().connect.retrieveAll(new Repair_Jobs(), jobsarray));
            dispatchBeans(datajobcard);
        }

        /// <summary>
        /// Saves a supplier named Extra with code EXT when no cached supplier has that exact,
        /// case-sensitive name. An empty suppliers table also leads to a save. The new supplier is
        /// written only to the database; the suppliers table gets it on a later supplier load.
        /// </summary>
        public void CreateSupplierForExtra()
        {
            bool registered = false;
            foreach(SupplierWrapper sw in this.suppliers.Values)
            {
                if(sw.supplier.supplier_name == "Extra")
                {
                    registered = true;
                    break;
                }
                // Reset for each supplier that does not match. The loop breaks on a match, so the
                // flag stays true once one is found.
                registered = false;
            }

            if (!registered)
            {
                Supplier s = new Supplier();
                s.deleted = "no";
                s.supplier_code = "EXT";
                s.supplier_name = "Extra";
                RaldeVikCache.getCache().connect.save(s);
            }

        }

        /// <summary>
        /// Replaces the leads table with one of six filtered sets and records the type and month
        /// for refresh. Each type except 3 matches the month. Type 0 takes leads that are not
        /// deleted, have non_lead 0 and have complete 0, 1 or 3. Type 1 takes completed ones, type
        /// 2 deleted ones, type 3 all non-deleted leads of any month, type 4 complete 3, and type 5
        /// non_lead 1. Any other type leaves leads empty.
        /// </summary>
        public void LoadLeadsByMonth(String month, int TypeOfLead)
        {
            monthSelected = month;
            leads.Clear();
            // Set before the dispatch because dispatchBeans reads it when it decides whether a
            // deleted lead may be added. Without this, type 2 would drop every row it asked for.
            LeadTypeToCache = TypeOfLead;
            ArrayList dataleads = new ArrayList();
            if (LeadTypeToCache == 0)
            {
                // The month is matched as a substring of loaded_date, so a yyyy-MM value matches
                // any loaded_date that contains it. An empty month matches every non-null
                // loaded_date.
                dispatchBeans(RaldeVikCache.getCache().connect.retrieveAll(new Leads(), "WHERE non_lead = 0 AND deleted = 'no' and (complete = 0 or Complete = 1 or complete = 3) AND loaded_date like'%" + escapeSql(month) + "%'"));
            }
            else if (LeadTypeToCache == 1)
            {
                dispatchBeans(RaldeVikCache.getCache().connect.retrieveAll(new Leads(), "WHERE deleted = 'no' and complete = 1 AND loaded_date like'%" + escapeSql(month) + "%'"));
            }
            else if (LeadTypeToCache == 2)
            {
                // deleted != 'no' selects rows whose deleted flag holds any other text.
                dispatchBeans(RaldeVikCache.getCache().connect.retrieveAll(new Leads(), "WHERE deleted != 'no' AND loaded_date like'%" + escapeSql(month) + "%'"));
            }
            else if (LeadTypeToCache == 3)
            {
                dispatchBeans(RaldeVikCache.getCache().connect.retrieveAll(new Leads(), "WHERE deleted = 'no'"));
            }
            else if (LeadTypeToCache == 4)
            {
                dispatchBeans(RaldeVikCache.getCache().connect.retrieveAll(new Leads(), "WHERE loaded_date like'%" + escapeSql(month) + "%' AND `complete` = 3"));
            }
            else if (LeadTypeToCache == 5)
            {
                dispatchBeans(RaldeVikCache.getCache().connect.retrieveAll(new Leads(), "WHERE loaded_date like'%" + escapeSql(month) + "%' AND `non_lead` = 1"));
            }
        }

        /// <summary>
        /// Makes sure the configured base folder and its sub-folder exist. It then writes the
        /// embedded EmailLogo bitmap as EmailLogo.jpg into the folder passed in, which need not be
        /// either of them. The paths come from the wrapper held by the cache singleton, not from
        /// this instance's fields. Bitmap.Save with only a path takes the encoding from the image,
        /// not from the .jpg extension.
        /// </summary>
        public void CopyResource(String file)
        {
            if (!Directory.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations))
            {
                Directory.CreateDirectory(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations);
            }
            if (!Directory.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + RaldeVikCache.getCache().RaldeVikWrapper.subDirectory))
            {
                Directory.CreateDirectory(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + RaldeVikCache.getCache().RaldeVikWrapper.subDirectory);
            }
			           
			Bitmap b = RaldeVik.Properties.Resources.EmailLogo;
			b.Save(file + "\\EmailLogo.jpg");
        }

        /// <summary>
        /// Merges a list of database beans into the matching cache table by exact runtime type. A
        /// bean whose id is not cached gets a new wrapper. For a cached id, the wrapper either has
        /// its inner bean replaced, so code holding that wrapper sees the new data, or is removed
        /// when deleted is not 'no'. Suppliers, stock types, labour rates and stock are never
        /// removed here, and hear-about-us entries are only ever added. An exception on one item is
        /// swallowed and the loop goes on with the next.
        /// </summary>
        private void dispatchBeans(ArrayList data)
        {
            for (int i = 0; i < data.Count; i++)
            {                
                try
                {
                    // Uses type equality rather than is, so an object of a subclass of a bean type
                    // matches none of the branches and is skipped.
                    Type t = data[i].GetType();
                    if (t.Equals(typeof(Leads)))
                    {
                        Leads ld = (Leads)data[i];
                        // A Hashtable returns null for a missing key. That null is how a new id is
                        // told apart from a cached one.
                        LeadsWrapper ldw = (LeadsWrapper)leads[ld.id];
                        if (ldw == null)
                        {
                            LeadsWrapper nwld = new LeadsWrapper(ld);
                            // A new lead is cached if it is not deleted, if deleted leads were
                            // asked for (type 2), or while startingUp is 1. Because refresh sets
                            // that flag, deleted leads that first show up during a refresh are
                            // added.
                            if ((nwld.leads.deleted == "no") || (LeadTypeToCache == 2) || (this.startingUp == 1))
                            {
                                leads.Add(ld.id, nwld);
                            }

                            // staticLeads grows only during start-up or refresh. Add throws for a
                            // key that is already present, and the empty catch lets a lead seen
                            // twice keep its first wrapper there.
                            if (this.startingUp == 1)
                            {
                                try
                                {
                                    staticLeads.Add(ld.id, nwld);
                                }
                                catch { }
                            }
                        }
                        else
                        {
                            // For a cached lead, a deleted row removes it unless type 2 is active.
                            // Otherwise the wrapper's bean is swapped for the fresh one.
                            if ((((Leads)data[i]).deleted != "no") && (!(LeadTypeToCache == 2)))
                                leads.Remove(ld.id);
                            else
                                ldw.leads = (Leads)data[i];
                        }
                    }
                    
                    else if (t.Equals(typeof(Employee)))
                    {
                        Employee em = (Employee)data[i];
                        EmployeeWrapper emw = (EmployeeWrapper)Employees[em.id];
                        if (emw == null)
                        {
                            EmployeeWrapper nwem = new EmployeeWrapper(em);
                            Employees.Add(em.id, nwem);
                        }
                        else
                        {
                            // Employees follow the lead rule without the type-2 exception: a
                            // deleted row removes the entry, and any other row replaces the bean
                            // in place.
                            if (((Employee)data[i]).deleted != "no")
                                Employees.Remove(em.id);
                            else
                                emw.employee = (RaldeVik.Qservice.Employee)data[i];
                        }
                    }

                    else if (t.Equals(typeof(Supplier)))
                    {
                        Supplier sp = (Supplier)data[i];
                        SupplierWrapper spw = (SupplierWrapper)suppliers[sp.id];
                        if (spw == null)
                        {
                            SupplierWrapper nwsp = new SupplierWrapper(sp);
                            suppliers.Add(sp.id, nwsp);
                        }
                        else
                        {
                            // Suppliers are updated in place even when their row is marked
                            // deleted, so they stay in the table with the new data.
                            spw.supplier = (RaldeVik.Qservice.Supplier)data[i];
                        }
                    }

                    else if (t.Equals(typeof(Stock_Type)))
                    {
                        Stock_Type st = (Stock_Type)data[i];
                        StockTypeWrapper stw = (StockTypeWrapper)StockTypes[st.id];
                        if (stw == null)
                        {
                            StockTypeWrapper nwst = new StockTypeWrapper(st);
                            StockTypes.Add(st.id, nwst);
                        }
                        else
                        {
                            stw.stockType = (RaldeVik.Qservice.Stock_Type)data[i];
                        }
                    }

                    else if (t.Equals(typeof(Labour_Rate)))
                    {
                        Labour_Rate lr = (Labour_Rate)data[i];
                        LabourRateWrapper lrw = (LabourRateWrapper)labourRates[lr.id];
                        if (lrw == null)
                        {
                            LabourRateWrapper nwlr = new LabourRateWrapper(lr);
                            labourRates.Add(lr.id, nwlr);
                        }
                        else
                        {
                            lrw.labourRate = (RaldeVik.Qservice.Labour_Rate)data[i];
                        }
                    }

                    else if (t.Equals(typeof(Stock)))
                    {
                        Stock st = (Stock)data[i];
                        StockWrapper stw = (StockWrapper)Stock[st.id];
                        if (stw == null)
                        {
                            StockWrapper nwst = new StockWrapper(st);
                            Stock.Add(st.id, nwst);
                        }
                        else
                        {
                            stw.stock = (RaldeVik.Qservice.Stock)data[i];
                        }
                    }

                    else if (t.Equals(typeof(RaldeVik.Qservice.Jobcard)))
                    {
                        RaldeVik.Qservice.Jobcard jb = (RaldeVik.Qservice.Jobcard)data[i];
                        RaldeVik.Cache.OrderWrapper nwjb = (RaldeVik.Cache.OrderWrapper)Orders[jb.id];
                        if (nwjb == null)
                        {
                            // A new card gets an OrderWrapper with null as the second argument,
                            // and its id is written to the console.
                            RaldeVik.Cache.OrderWrapper nworder = new RaldeVik.Cache.OrderWrapper(jb, null);
                            this.Orders.Add(jb.id, nworder);
                            System.Console.WriteLine(jb.id);
                        }
                        else
                        {
                            if (((RaldeVik.Qservice.Jobcard)data[i]).deleted != "no")
                                this.Orders.Remove(jb.id);
                            else
                            {
                                // Replacing the bean keeps the wrapper object, so any other state
                                // held on the wrapper survives the update.
                                nwjb.order = (RaldeVik.Qservice.Jobcard)data[i];
                            }
                        }
                    }

                    else if (t.Equals(typeof(Jobs)))
                    {
                        Jobs jb = (Jobs)data[i];
                        JobsWrapper jbw = (JobsWrapper)Jobs[jb.id];
                        if (jbw == null)
                        {
                            JobsWrapper nwjb = new JobsWrapper(jb);
                            Jobs.Add(jb.id, nwjb);
                        }
                        else
                        {
                            if (((Jobs)data[i]).deleted != "no")
                                Jobs.Remove(jb.id);
                            else
                                jbw.job = (RaldeVik.Qservice.Jobs)data[i];
                        }
                    }

                    else if (t.Equals(typeof(Hear_about_us)))
                    {
                        Hear_about_us hpu = (Hear_about_us)data[i];
                        Hear_about_us hpuw = (Hear_about_us)hearAboutUs[hpu.id];
                        if (hpuw == null)
                        {                            
                            // Only unseen ids are added. A changed name for a cached id does not
                            // replace the stored object.
                            hearAboutUs.Add(hpu.id, hpu);                            
                        }                        
                    }

                    else if (t.Equals(typeof(Repair_Jobs)))
                    {
                        Repair_Jobs jb = (Repair_Jobs)data[i];
                        RepairJobsWrapper jbw = (RepairJobsWrapper)RepairJobs[jb.id];
                        if (jbw == null)
                        {
                            RepairJobsWrapper nwjb = new RepairJobsWrapper(jb);
                            RepairJobs.Add(jb.id, nwjb);
                        }
                        else
                        {
                            // Repair job rows follow the same rule as Jobs: a deleted row removes
                            // the entry, and any other row replaces the bean.
                            if (((Repair_Jobs)data[i]).deleted != "no")
                                RepairJobs.Remove(jb.id);
                            else
                                jbw.Repairjob = (Repair_Jobs)data[i];
                        }
                    }

                    else if (t.Equals(typeof(Repair_Jobcard)))
                    {
                        Repair_Jobcard rjb = (Repair_Jobcard)data[i];
                        RepairJobcardWrapper rjbw = (RepairJobcardWrapper)repairJobcards[rjb.id];
                        if (rjbw == null)
                        {
                            // Repair cards mirror the job card branch: new ids get a wrapper with
                            // a null second argument and are logged to the console, and deleted
                            // rows remove cached ones.
                            RepairJobcardWrapper nworder = new RepairJobcardWrapper(rjb, null);
                            repairJobcards.Add(rjb.id, nworder);
                            System.Console.WriteLine(rjb.id);
                        }
                        else
                        {
                            if (((Repair_Jobcard)data[i]).deleted != "no")
                                repairJobcards.Remove(rjb.id);
                            else
                            {
                                rjbw.repairorder = (Repair_Jobcard)data[i];
                            }
                        }
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Fetches rows modified after the millis snapshot for suppliers, stock, jobs, repair jobs,
        /// job cards, repair job cards and hear-about-us, plus leads when the cached set allows it,
        /// and merges them through dispatchBeans. startingUp stays 1 for the whole run, so new
        /// leads are cached even when deleted and also go into staticLeads. Profit is read in full
        /// every time.
        /// </summary>
        public void refresh()
        {
            startingUp = 1;

            // Captured before the queries run, so a row changed while they run is fetched again on
            // the next refresh rather than being missed.
            string millisnew = System.DateTime.Now.ToString("yyyyMMddHHmmssfff");

            // Leads refresh only for types 0 and 3, and only while the selected month is the
            // current one. The query itself applies no type or month filter, so a refresh can add
            // leads outside the type's usual set.
            if (LeadTypeToCache == 0 || LeadTypeToCache == 3)           
            {
                if (monthSelected == DateTime.Now.ToString("yyyy-MM"))
                {
                    // millis goes in unquoted, so modified is compared as a number. In the
                    // yyyyMMddHHmmssfff layout, numeric order matches time order.
                    dispatchBeans(RaldeVikCache.getCache().connect.retrieveAll(new Leads(), "WHERE modified > " + millis));
                }
            }
            
            dispatchBeans(RaldeVikCache.getCache().connect.retrieveAll(new RaldeVik.Qservice.Supplier(), "WHERE modified > " + millis));
            dispatchBeans(RaldeVikCache.getCache().connect.retrieveAll(new RaldeVik.Qservice.Stock(), "WHERE modified > " + millis));
            dispatchBeans(RaldeVikCache.getCache().connect.retrieveAll(new RaldeVik.Qservice.Jobs(), "WHERE modified > " + millis));
            dispatchBeans(RaldeVikCache.getCache().connect.retrieveAll(new RaldeVik.Qservice.Repair_Jobs(), "WHERE modified > " + millis));
            dispatchBeans(RaldeVikCache.getCache().connect.retrieveAll(new RaldeVik.Qservice.Jobcard(), "WHERE modified > " + millis));
            dispatchBeans(RaldeVikCache.getCache().connect.retrieveAll(new RaldeVik.Qservice.Repair_Jobcard(), "WHERE modified > " + millis));
            dispatchBeans(RaldeVikCache.getCache().connect.retrieveAll(new RaldeVik.Qservice.Hear_about_us(), "WHERE modified > " + millis));

            ArrayList profits = RaldeVikCache.getCache().connect.retrieveAll(new Profit(), "");
            foreach (Profit p in profits)
            {
                profit = p;
            }
            // The next refresh starts from the moment captured before this run's queries, not from
            // when they finished.
            millis = millisnew;
            // startingUp is still 1 at this point, so the test reduces to staticLeads being empty.
            // If it is empty, staticLeads becomes the same Hashtable object as leads, and changes
            // through either field show in both until one is reassigned.
            if(startingUp == 1 && staticLeads.Count == 0)
                staticLeads = leads;
            startingUp = 0;
        }

        /// <summary>
        /// Merges the current non-deleted suppliers. dispatchBeans never removes suppliers, so one
        /// deleted since the last load stays cached with its old data.
        /// </summary>
        public void refreshSuppliers()
        {
            dispatchBeans(RaldeVikCache.getCache().connect.retrieveAll(new Supplier(), "WHERE deleted = 'no' order by supplier_name DESC"));
        }

        /// <summary>
        /// Merges all stock types with a positive id. Existing wrappers get the fresh bean, and
        /// none are removed.
        /// </summary>
        public void refreshStockTypes()
        {
            dispatchBeans(RaldeVikCache.getCache().connect.retrieveAll(new Stock_Type(), "WHERE id > 0"));
        }

        /// <summary>
        /// Merges all labour rates with a positive id. Like stock types, existing entries are
        /// updated in place and never dropped.
        /// </summary>
        public void refreshLabourRates()
        {
            dispatchBeans(RaldeVikCache.getCache().connect.retrieveAll(new Labour_Rate(), "WHERE id > 0"));
        }

        /// <summary>
        /// Replaces Orders and Jobs with a search result. A non-empty surname matches cards whose
        /// surname or suburb starts with it; otherwise the id must match exactly. Deleted cards are
        /// not filtered out, and since the tables were just cleared, dispatchBeans adds them as
        /// new. A null surname throws at the Length check.
        /// </summary>
        public void SearchOrder(int id, String surname)
        {
            Orders.Clear();
            Jobs.Clear();
            ArrayList datajobcard = new ArrayList ();
            if(surname.Length > 0)
                datajobcard = RaldeVikCache.getCache().connect.retrieveAll(new Jobcard(), "WHERE surname like '" + escapeSql(surname) + "%' or suburb like '" + escapeSql(surname) + "%'");
            else
                datajobcard = RaldeVikCache.getCache().connect.retrieveAll(new Jobcard(), "WHERE id = " + id.ToString () );
            // Seeded with `order` = 0 so the clause stays valid with no matches. Jobs rows with
            // order 0 come along with every search.
            String jobsarray = "WHERE `order` = 0 ";
            foreach (Jobcard card in datajobcard)
            {
                jobsarray = jobsarray + " or `order` = " + card.id.ToString() + " AND deleted = 'no'";
            }
            dispatchBeans(RaldeVikCache.getCache().connect.retrieveAll(new Jobs(), jobsarray));
            dispatchBeans(datajobcard);
        }

        /// <summary>
        /// Matches text anywhere in a column the caller picks. The column goes through
        /// quoteIdentifier and the text through escapeSql. Example: column 'suburb' with text
        /// 'park' gives WHERE `suburb` like '%park%'. Empty text matches every card whose value in
        /// that column is not null.
        /// </summary>
        public void searchOrderAdvacned(string column, string text)
        {
            Orders.Clear();
            Jobs.Clear();
            ArrayList datajobcard = new ArrayList();
            datajobcard = RaldeVikCache.getCache().connect.retrieveAll(new Jobcard(), "WHERE " + quoteIdentifier(column) + " like '%" + escapeSql(text) + "%'");
            String jobsarray = "WHERE `order` = 0 ";
            foreach (Jobcard card in datajobcard)
            {
                jobsarray = jobsarray + " or `order` = " + card.id.ToString() + " AND deleted = 'no'";
            }
            dispatchBeans(RaldeVikCache.getCache().connect.retrieveAll(new Jobs(), jobsarray));
            dispatchBeans(datajobcard);
        }

        /// <summary>
        /// Same pattern as SearchOrder but for repair cards and RepairJobs. The surname test here
        /// checks only surname, not suburb.
        /// </summary>
        public void SearchRepairOrder(int id, String surname)
        {
            repairJobcards.Clear();
            RepairJobs.Clear();
            ArrayList datajobcard = new ArrayList();
            if (surname.Length > 0)
                datajobcard = RaldeVikCache.getCache().connect.retrieveAll(new Repair_Jobcard(), "WHERE surname like '" + escapeSql(surname) + "%'");
            else
                datajobcard = RaldeVikCache.getCache().connect.retrieveAll(new Repair_Jobcard(), "WHERE id = " + id.ToString());
            String jobsarray = "WHERE `order` = 0 ";
            foreach (Repair_Jobcard card in datajobcard)
            {
                jobsarray = jobsarray + " or `order` = " + card.id.ToString() + " AND deleted = 'no'";
            }
            dispatchBeans(RaldeVikCache.getCache().connect.retrieveAll(new Repair_Jobs(), jobsarray));
            dispatchBeans(datajobcard);
        }

        /// <summary>
        /// When completed is 0, cards are chosen by their created stamp. Example: from in
        /// yyyy-MM-dd form loses its dashes to become 8 digits and gains 000000000, which is the
        /// first millisecond of that day in the 17-digit layout. to gains 235959999, its last
        /// millisecond. Otherwise from and to are compared as text with completion_date, inclusive
        /// at both ends.
        /// </summary>
        public void SearchOrderDates(String from, String to, int completed)
        {
            Orders.Clear();
            Jobs.Clear();
            ArrayList datajobcard =new ArrayList ();
            // digitsOnly keeps only digits, so an empty from becomes a bare 000000000 and matches
            // every stamp from zero up.
            if(completed == 0)
                datajobcard = RaldeVikCache.getCache().connect.retrieveAll(new Jobcard(), "WHERE created >= " + digitsOnly(from) + "000000000 AND created <= " + digitsOnly(to) + "235959999 AND deleted = 'no'");
            else
                 datajobcard = RaldeVikCache.getCache().connect.retrieveAll(new Jobcard(), "WHERE completion_date >= '" + escapeSql(from) + "' AND completion_date <= '" + escapeSql(to) + "' AND deleted = 'no'");
            String jobsarray = "WHERE `order` = 0 ";
            foreach (Jobcard card in datajobcard)
            {
                jobsarray = jobsarray + " or `order` = " + card.id.ToString() + " AND deleted = 'no'";
            }
            dispatchBeans(RaldeVikCache.getCache().connect.retrieveAll(new Jobs(), jobsarray));
            dispatchBeans(datajobcard);
        }

        /// <summary>
        /// Builds items for each cached employee whose role is exactly 'Sales Rep', with the
        /// Employee bean as tag. The list is reversed before it is returned. It is built from
        /// Hashtable values, which have no defined order, so the result has no guaranteed order
        /// either.
        /// </summary>
        public Object[] getSalesRepEmployeesCB()
        {
            ArrayList filter = new ArrayList();
           
            ArrayList data = new ArrayList(this.Employees.Values);
            IEnumerator dataEnum = data.GetEnumerator();
            while (dataEnum.MoveNext())
            {               
                EmployeeWrapper ems = (EmployeeWrapper)dataEnum.Current;
                // Equals is called on the role itself, so an employee with a null role makes the
                // whole call throw.
                if (ems.employee.employee_role.Equals("Sales Rep"))
                {
                    RaldeVik.Orders.ComboBoxItem obj = new RaldeVik.Orders.ComboBoxItem(ems.employee.id, ems.employee, ems.employee.employee_name);
                    obj.tag = ems.employee;
                    filter.Add(obj);
                }
            }            
            filter.Reverse();
            return filter.ToArray();
        }

        /// <summary>
        /// Starts with a 'SELECT' placeholder that has id 0 and null data, then adds the builders.
        /// Reverse runs afterwards, so the placeholder ends up as the last element of the returned
        /// array.
        /// </summary>
        public Object[] getBuilderEmployeesCB()
        {
            ArrayList filter = new ArrayList();
            ArrayList data = new ArrayList(this.Employees.Values);

            RaldeVik.Orders.ComboBoxItem objR = new RaldeVik.Orders.ComboBoxItem(0, (Hashtable)null, "SELECT");
            filter.Add(objR);

            IEnumerator dataEnum = data.GetEnumerator();
            while (dataEnum.MoveNext())
            {
                EmployeeWrapper ems = (EmployeeWrapper)dataEnum.Current;
                if (ems.employee.employee_role.Equals("Builder"))
                {
                    RaldeVik.Orders.ComboBoxItem obj = new RaldeVik.Orders.ComboBoxItem(ems.employee.id, ems.employee, ems.employee.employee_name);
                    obj.tag = ems.employee;
                    filter.Add(obj);
                }
            }
            filter.Reverse();
            return filter.ToArray();
        }

        /// <summary>
        /// Lists every employee whose role is not 'Builder'. The != comparison copes with null
        /// roles, and such employees are included.
        /// </summary>
        public Object[] getAllEmployeesCB()
        {
            ArrayList filter = new ArrayList();
            ArrayList data = new ArrayList(this.Employees.Values);
            IEnumerator dataEnum = data.GetEnumerator();
            while (dataEnum.MoveNext())
            {
                EmployeeWrapper ems = (EmployeeWrapper)dataEnum.Current;
                RaldeVik.Orders.ComboBoxItem obj = new RaldeVik.Orders.ComboBoxItem(ems.employee.id, ems.employee, ems.employee.employee_name);
                obj.tag = ems.employee;
                if(ems.employee.employee_role != "Builder")
                    filter.Add(obj);
            }
            filter.Reverse();
            return filter.ToArray();
        }

        /// <summary>
        /// Reads arealist, which the constructor's background thread fills. Called before that
        /// thread finishes, it returns an empty array. Items keep arealist order, with no reversal.
        /// </summary>
        public Object[] getAreasCB()
        {
            ArrayList filter = new ArrayList();
            ArrayList data = this.arealist;
            IEnumerator dataEnum = data.GetEnumerator();
            while (dataEnum.MoveNext())
            {
                Area emp = (Area)dataEnum.Current;
                RaldeVik.Orders.ComboBoxItem obj = new RaldeVik.Orders.ComboBoxItem(emp.id, emp, emp.name);
                obj.tag = emp;
                filter.Add(obj);
            }
            return filter.ToArray();
        }

        /// <summary>
        /// Lists suppliers whose supplier_id is 0, leaving out Extra. getExtraSuppliersCB lists
        /// those with a positive supplier_id, so a supplier with a negative value appears only in
        /// getAllSuppliersCB. The item's tag is the SupplierWrapper, while its data is the Supplier
        /// bean.
        /// </summary>
        public Object[] getSuppliersCB()
        {
            ArrayList filter = new ArrayList();
            ArrayList data = new ArrayList(this.suppliers.Values);
            data.Reverse();
            IEnumerator dataEnum = data.GetEnumerator();
            while (dataEnum.MoveNext())
            {
                SupplierWrapper sup = (SupplierWrapper)dataEnum.Current;
                if (sup.supplier.supplier_name != "Extra" && sup.supplier.supplier_id == 0)
                {
                    string name = sup.supplier.specials == 1 ? "*****" : "";
                    RaldeVik.Orders.ComboBoxItem obj = new RaldeVik.Orders.ComboBoxItem(sup.supplier.id, sup.supplier, sup.supplier.supplier_name);
                    obj.tag = sup;
                    filter.Add(obj);
                }
            }
            return filter.ToArray();
        }

        /// <summary>
        /// Every cached supplier except the one named Extra, whatever its supplier_id. Deleted
        /// suppliers that are still cached are included.
        /// </summary>
        public Object[] getAllSuppliersCB()
        {
            ArrayList filter = new ArrayList();
            ArrayList data = new ArrayList(this.suppliers.Values);
            data.Reverse();
            IEnumerator dataEnum = data.GetEnumerator();
            while (dataEnum.MoveNext())
            {
                SupplierWrapper sup = (SupplierWrapper)dataEnum.Current;
                if (sup.supplier.supplier_name != "Extra")
                {
                    RaldeVik.Orders.ComboBoxItem obj = new RaldeVik.Orders.ComboBoxItem(sup.supplier.id, sup.supplier, sup.supplier.supplier_name);
                    obj.tag = sup;
                    filter.Add(obj);
                }
            }
            return filter.ToArray();
        }

        /// <summary>
        /// Suppliers with a positive supplier_id. The Extra supplier is not excluded by name here;
        /// only its supplier_id decides.
        /// </summary>
        public Object[] getExtraSuppliersCB()
        {
            ArrayList filter = new ArrayList();
            ArrayList data = new ArrayList(this.suppliers.Values);
            data.Reverse();
            IEnumerator dataEnum = data.GetEnumerator();
            while (dataEnum.MoveNext())
            {
                SupplierWrapper sup = (SupplierWrapper)dataEnum.Current;
                if (sup.supplier.supplier_id > 0)
                {
                    RaldeVik.Orders.ComboBoxItem obj = new RaldeVik.Orders.ComboBoxItem(sup.supplier.id, sup.supplier, sup.supplier.supplier_name);
                    obj.tag = sup;
                    filter.Add(obj);
                }
            }
            return filter.ToArray();
        }

        /// <summary>
        /// Labels are the names in upper case, and the tag holds the Hear_about_us bean itself,
        /// since that table stores beans rather than wrappers.
        /// </summary>
        public Object[] getHearAboutUsCB()
        {
            ArrayList filter = new ArrayList();
            ArrayList data = new ArrayList(this.hearAboutUs.Values);
            data.Reverse();
            IEnumerator dataEnum = data.GetEnumerator();
            while (dataEnum.MoveNext())
            {
                Hear_about_us hpu = (Hear_about_us)dataEnum.Current;                
                RaldeVik.Orders.ComboBoxItem obj = new RaldeVik.Orders.ComboBoxItem(hpu.id, hpu, hpu.name.ToUpper());
                obj.tag = hpu;
                filter.Add(obj);
            }
            return filter.ToArray();
        }

        /// <summary>
        /// One item per cached labour rate, labelled by name, with the LabourRateWrapper as tag.
        /// </summary>
        public Object[] getLabourRatesCB()
        {
            ArrayList filter = new ArrayList();
            ArrayList data = new ArrayList(this.labourRates.Values);
            data.Reverse();
            IEnumerator dataEnum = data.GetEnumerator();
            while (dataEnum.MoveNext())
            {
                LabourRateWrapper lr = (LabourRateWrapper)dataEnum.Current;
                RaldeVik.Orders.ComboBoxItem obj = new RaldeVik.Orders.ComboBoxItem(lr.labourRate.id, lr.labourRate, lr.labourRate.name);
                obj.tag = lr;
                filter.Add(obj);
            }
            return filter.ToArray();
        }

        /// <summary>
        /// One item per cached stock type, labelled by name, with the StockTypeWrapper as tag.
        /// </summary>
        public Object[] getStockTypesCB()
        {
            ArrayList filter = new ArrayList();
            ArrayList data = new ArrayList(this.StockTypes.Values);
            data.Reverse();
            IEnumerator dataEnum = data.GetEnumerator();
            while (dataEnum.MoveNext())
            {
                StockTypeWrapper st = (StockTypeWrapper)dataEnum.Current;
                RaldeVik.Orders.ComboBoxItem obj = new RaldeVik.Orders.ComboBoxItem(st.stockType.id, st.stockType, st.stockType.name);
                obj.tag = st;
                filter.Add(obj);
            }
            return filter.ToArray();
        }

        /// <summary>
        /// Stock items whose supplier field equals the given id. The label is type, colour and size
        /// joined by single spaces. Deleted stock is included, because initialize loads stock
        /// without a deleted filter and dispatchBeans never removes stock.
        /// </summary>
        public Object[] getStockCB(int SupplierId)
        {
            ArrayList filter = new ArrayList();
            ArrayList data = new ArrayList(this.Stock.Values);
            data.Reverse();
            IEnumerator dataEnum = data.GetEnumerator();
            while (dataEnum.MoveNext())
            {
                StockWrapper sto = (StockWrapper)dataEnum.Current;
                if (sto.stock.supplier == SupplierId)
                {
                    RaldeVik.Orders.ComboBoxItem obj = new RaldeVik.Orders.ComboBoxItem(sto.stock.id, sto.stock, sto.stock.type + " " + sto.stock.colour + " " + sto.stock.size);
                    obj.tag = sto;
                    filter.Add(obj);
                }
            }
            return filter.ToArray();
        }

        /// <summary>
        /// Filters suburbs by area id. Every item gets id 0, so callers must read the Suburb from
        /// the tag or the data, not from the id.
        /// </summary>
        public Object[] getSuburbsCB(int area)
        {
            ArrayList filter = new ArrayList();
            ArrayList data = this.suburblist;
           IEnumerator dataEnum = data.GetEnumerator();
            while (dataEnum.MoveNext())
            {
                Suburb sub = (Suburb)dataEnum.Current;
                if(sub.area == area)
                {
                    RaldeVik.Orders.ComboBoxItem obj = new RaldeVik.Orders.ComboBoxItem(0, sub, sub.name);
                    obj.tag = sub;
                    filter.Add(obj);
                }
            }
            return filter.ToArray();
        }

        /// <summary>
        /// Runs on the thread the constructor starts. The fields are assigned only after
        /// population, so readers see either the initial empty lists or the complete new ones.
        /// </summary>
        public void createAreaAndSuburb()
        {
            PopulateAreaAndSuburb pop = new PopulateAreaAndSuburb();
             pop.createAreaAndSuburb();
             suburblist = pop.suburblist;
             arealist = pop.arealist;
        }

        /// <summary>
        /// Turns a stamp given to the hour into a short label by appending minutes and seconds
        /// before parsing. Example: a value ending in ' 14' becomes '... 14:00:00' and prints as
        /// 'Mmm-dd-yy | 14 PM', because HH is the 24-hour form and tt adds the AM/PM marker. Only
        /// the empty string yields 'No last update'; unparsable text throws.
        /// </summary>
        public String returnDateStringLastUpdated(String date)
        {
            if (date != "")
            {
                return Convert.ToDateTime(date + ":00:00").ToString("MMM-dd-yy | HH tt");
            }
            return "No last update";
        }

        /// <summary>
        /// Rounds to three decimals away from zero and then rounds up to whole cents. Example:
        /// 12.341 gives ceiling(1234.1) = 1235, so '12.35'. 12.3401 first becomes 12.340 and stays
        /// '12.34'. -12.341 gives ceiling(-1234.1) = -1234, so '-12.34'. N2 adds the culture's
        /// group separators, so 1234.5 shows as '1,234.50'. Text that is not a number returns '0',
        /// not '0.00'.
        /// </summary>
        public String returnPriceInRands(String value)
        {
            try
            {
                decimal d = Math.Round((decimal)Convert.ToDouble(value), 3, MidpointRounding.AwayFromZero);
                double decimalPlaces = Math.Pow(10, 2);
                decimal tem = (decimal)Math.Ceiling(d * (decimal)decimalPlaces) / (decimal)decimalPlaces;
                String x  = string.Format("{0:N2}", tem);
                return x;
            }
            catch
            {
                return "0";
            }
        }

        public bool isNumeric(string val, System.Globalization.NumberStyles NumberStyle)
        {
            bool hit;
            try
            {
                double d = Convert.ToDouble(val);
                hit = true;
            }
            catch
            {
                hit = false;
            }
            return hit;
        }

        /// <summary>
        /// Fills leadsSearched, which is separate from leads, with fresh wrappers. Type 1 matches
        /// exactly on id or cellphone, each compared with the quoted text. Type 2 matches a prefix
        /// of surname or suburb. Any other type clears leadsSearched and leaves it empty. Deleted
        /// leads are not filtered out.
        /// </summary>
        public void searchLeads(int searchType, String searchCondition)
        {
            ArrayList results = new ArrayList();
            if (searchType == 1)
                results = RaldeVikCache.getCache().connect.retrieveAll(new Leads(), "WHERE id = '" + escapeSql(searchCondition) + "' or cellphone ='" + escapeSql(searchCondition) + "'");
            if (searchType == 2)
            {
                results = RaldeVikCache.getCache().connect.retrieveAll(new Leads(), "WHERE surname like '" + escapeSql(searchCondition) + "%' or suburb like '" + escapeSql(searchCondition) + "%'");
            }

            // Cleared only after the query returns, so an exception in the query leaves the
            // previous results in place.
            leadsSearched.Clear();
            foreach (Leads l in results)
            {
                LeadsWrapper newLeads = new LeadsWrapper(l);
                leadsSearched.Add(newLeads.leads.id, newLeads);
            }
        }

        /// <summary>
        /// The MailAddress constructor throws for null, empty or malformed text, and that becomes
        /// false. It also accepts a display name followed by an address in angle brackets, so true
        /// does not mean the text is a bare address.
        /// </summary>
        public bool IsValidEmail(string email)
        {
            try
            {
                System.Net.Mail.MailAddress m = new System.Net.Mail.MailAddress(email);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The result is meant to sit inside single quotes in the SQL strings built above. Null
        /// passes through unchanged, and concatenating it adds nothing to the query text.
        /// </summary>
        private string escapeSql(string value)
        {
            if (value == null)
                return value;
            return MySql.Data.MySqlClient.MySqlHelper.EscapeString(value);
        }

        /// <summary>
        /// Strips surrounding whitespace and backticks, doubles any backtick inside, and wraps the
        /// result in backticks. Example: ' `surname` ' gives `surname`, and a`b gives `a``b`. Null
        /// is treated as empty, which yields a pair of backticks.
        /// </summary>
        private string quoteIdentifier(string name)
        {
            string trimmed = (name ?? "").Trim().Trim('`');
            return "`" + trimmed.Replace("`", "``") + "`";
        }

        /// <summary>
        /// Keeps only the characters char.IsDigit accepts, so dashes and spaces in a date
        /// disappear. Null gives an empty string.
        /// </summary>
        private string digitsOnly(string value)
        {
            if (value == null)
                return "";
            return new string(value.Where(char.IsDigit).ToArray());
        }

        /// <summary>
        /// Clears leads and reloads them. 'yyy' prints the full year for four-digit years, so the
        /// pattern reads as yyyy-MM. AND binds before OR, so the query takes this month's non-leads
        /// that are not complete 3, plus every non-lead with complete 0 from any month.
        /// LeadTypeToCache is left unchanged, so its deleted-lead rule still applies.
        /// </summary>
        public void refreshLeads()
        {
            leads.Clear();
             dispatchBeans(RaldeVikCache.getCache().connect.retrieveAll(new Leads(), "WHERE loaded_date like'%" + System.DateTime.Today.ToString("yyy-MM") + "%' AND complete != 3 AND non_lead = 0 or `complete` = 0 AND non_lead = 0"));
        }

        /// <summary>
        /// Builds an unsaved stock_as_is snapshot: the stock's own fields are copied, and the
        /// profit, override and commission rates come from the cached Profit row or from the item's
        /// special values.
        /// </summary>
        public RaldeVik.Qservice.stock_as_is returnstockasis(RaldeVik.Qservice.Stock st)
        {
             RaldeVik.Qservice.stock_as_is stockasis = new RaldeVik.Qservice.stock_as_is();
            stockasis.supplier = st.supplier;
            stockasis.stock_code = st.stock_code;
            stockasis.type = st.type;
            stockasis.colour = st.colour;
            stockasis.size =st.size;
            stockasis.comments =st.comments;
            stockasis.bricks_per_square_metre = st.bricks_per_square_metre;
            stockasis.price_per_1000_bricks =st.price_per_1000_bricks;
            stockasis.bricks_in_pallet =st.bricks_in_pallet;
            stockasis.wastage = st.wastage;
            stockasis.brick_price_type =st.brick_price_type;
            stockasis.stock_type =st.stock_type;
            stockasis.labour_rate_type = st.labour_rate_type;
            stockasis.brick_type =st.brick_type;
            stockasis.special =st.special;
            stockasis.unavailable =st.unavailable;
            stockasis.print_on_list = st.print_on_list;
            stockasis.can_place_order = st.can_place_order;
            stockasis.discontinued =st.discontinued;
            stockasis.with_effect_from = st.with_effect_from;
            stockasis.special_expires = st.special_expires;
            stockasis.rands_labour = st.rands_labour;
            // Brick and wastage take the special price and special wastage when brick_only_special
            // is 1 or brick_special_price equals 1. Otherwise the normal rands values are kept.
            stockasis.rands_brick = (st.brick_only_special == 1 || st.brick_special_price == 1)? st.brick_special_price : st.rands_brick;
            stockasis.rands_wastage_amount_in_rands = (st.brick_only_special == 1 || st.brick_special_price == 1) ? st.brick_special_wastage : st.rands_wastage_amount_in_rands;
            stockasis.rands_cartage = st.rands_cartage;
            stockasis.last_updated = st.last_updated;
            stockasis.commercial_rands_labour = st.commercial_rands_labour;
            stockasis.commercial_rands_cartage = st.commercial_rands_cartage;
            stockasis.name = st.name;
            stockasis.profit = st.profit;
            stockasis.price_at_0 =st.price_at_0;
            stockasis.price_at_5 =st.price_at_5;
            stockasis.price_at_10 =st.price_at_10;
            stockasis.price_at_15 =st.price_at_15;
            stockasis.comm_price = st.comm_price;
            stockasis.automatic = st.automatic;
            stockasis.extra_commission = st.extra_commission;
            stockasis.petrol = st.petrol;
            stockasis.cartage_stock = st.cartage_stock;
            stockasis.rubble = st.rubble;
            stockasis.profit_only = st.profit_only;
            // Rates come from the profit row held by the cache singleton's wrapper. If no Profit
            // row has been loaded, profit is null and this throws.
            stockasis.commercial_rands_per_m2 = RaldeVikCache.getCache().RaldeVikWrapper.profit.commercial_rands_per_m2;
            // A non-special item takes every rate from the profit row. A special item uses
            // special_prof for all four residential tiers, special_over for the four override
            // tiers, special_comm for commercial commission and the four commission tiers, and
            // special_cons for construction. Funds, commercial funds, commercial construction and
            // commercial override still come from the profit row.
            if (st.special == 0)
            {
                stockasis.residential_percent_zero = RaldeVikCache.getCache().RaldeVikWrapper.profit.residential_percent_zero;
                stockasis.residential_percent_five = RaldeVikCache.getCache().RaldeVikWrapper.profit.residential_percent_five;
                stockasis.residential_percent_ten = RaldeVikCache.getCache().RaldeVikWrapper.profit.residential_percent_ten;
                stockasis.residential_percent_fifteen = RaldeVikCache.getCache().RaldeVikWrapper.profit.residential_percent_fifteen;
                stockasis.funds = RaldeVikCache.getCache().RaldeVikWrapper.profit.funds;
                stockasis.construction = RaldeVikCache.getCache().RaldeVikWrapper.profit.construction;
                stockasis.commercial_funds = RaldeVikCache.getCache().RaldeVikWrapper.profit.commercial_funds;
                stockasis.commercial_construction = RaldeVikCache.getCache().RaldeVikWrapper.profit.commercial_construction;
                stockasis.over_ride_percent_zero = RaldeVikCache.getCache().RaldeVikWrapper.profit.over_ride_percent_zero;
                stockasis.over_ride_percent_five = RaldeVikCache.getCache().RaldeVikWrapper.profit.over_ride_percent_five;
                stockasis.over_ride_percent_ten = RaldeVikCache.getCache().RaldeVikWrapper.profit.over_ride_percent_ten;
                stockasis.over_ride_percent_fifteen = RaldeVikCache.getCache().RaldeVikWrapper.profit.over_ride_percent_fifteen;
                stockasis.over_ride_commercial = RaldeVikCache.getCache().RaldeVikWrapper.profit.over_ride_commercial;
                stockasis.commercial_comm = RaldeVikCache.getCache().RaldeVikWrapper.profit.commercial_comm;
                stockasis.comm_percent_zero = RaldeVikCache.getCache().RaldeVikWrapper.profit.comm_percent_zero;
                stockasis.comm_percent_five = RaldeVikCache.getCache().RaldeVikWrapper.profit.comm_percent_five;
                stockasis.comm_percent_ten = RaldeVikCache.getCache().RaldeVikWrapper.profit.comm_percent_ten;
                stockasis.comm_percent_fifteen = RaldeVikCache.getCache().RaldeVikWrapper.profit.comm_percent_fifteen;
            }
            else
            {
                stockasis.residential_percent_zero = st.special_prof;
                stockasis.residential_percent_five = st.special_prof;
                stockasis.residential_percent_ten = st.special_prof;
                stockasis.residential_percent_fifteen = st.special_prof;
                stockasis.funds = RaldeVikCache.getCache().RaldeVikWrapper.profit.funds;
                stockasis.construction = st.special_cons;
                stockasis.commercial_funds = RaldeVikCache.getCache().RaldeVikWrapper.profit.commercial_funds;
                stockasis.commercial_construction = RaldeVikCache.getCache().RaldeVikWrapper.profit.commercial_construction;
                stockasis.over_ride_percent_zero = st.special_over;
                stockasis.over_ride_percent_five = st.special_over;
                stockasis.over_ride_percent_ten = st.special_over;
                stockasis.over_ride_percent_fifteen = st.special_over;
                stockasis.over_ride_commercial = RaldeVikCache.getCache().RaldeVikWrapper.profit.over_ride_commercial;
                stockasis.commercial_comm = st.special_comm;
                stockasis.comm_percent_zero = st.special_comm;
                stockasis.comm_percent_five = st.special_comm;
                stockasis.comm_percent_ten = st.special_comm;
                stockasis.comm_percent_fifteen = st.special_comm;
            }

            stockasis.is_cartage = st.is_cartage;
            // For cartage items the brick amount moves into cartage. Example: rands_brick 300 and
            // rands_cartage 50 give rands_brick 0 and rands_cartage 300. The amount moved is the
            // stock's own rands_brick, not the special price chosen above.
            if (st.is_cartage == 1)
            {
                stockasis.rands_brick = 0;
              stockasis.rands_cartage = st.rands_brick;
            }
            return stockasis;

        }
    }
}
