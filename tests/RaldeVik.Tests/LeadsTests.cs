/*
 * Exercises the leads views against the shared test database: each test logs in, saves the Leads
 * or Client rows it needs, builds a LeadsTab or LeadsView form and calls its private handlers by
 * reflection. The checks cover listing and refreshing leads, field validation, filling a lead from
 * a chosen client, the printed PDF, turning a lead into a job card, and which buttons are enabled
 * for a given lead state and employee rights. Tests that change the logged-in employee or the
 * wrapper's LeadTypeToCache restore them in finally blocks, because later tests share the cache.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using RaldeVik.Cache;
using RaldeVik.LeadsFolder;
using RaldeVik.Qservice;
using Xunit;
using LeadsForm = RaldeVik.LeadsView.LeadsView;

namespace RaldeVik.Tests
{
    [Collection("database")]
    public class LeadsTests
    {
        /// <summary>
        /// Saves an open, undeleted lead dated now, with loaded_date to the minute and
        /// appointment_date to the second; save returns the stored lead, and the tests use its id.
        /// </summary>
        private static Leads saveLead(string surname)
        {
            Leads lead = new Leads();
            lead.title = "Mr";
            lead.first_names = "Piet";
            lead.surname = surname;
            lead.deleted = "no";
            lead.loaded_date = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            lead.appointment_date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            return (Leads)RaldeVikCache.getCache().connect.save(lead);
        }

        /// <summary>
        /// Fills the form's fields with values that checkFields accepts, as the empty result after
        /// this call shows.
        /// </summary>
        private static void fill(LeadsForm view)
        {
            Database.field<ComboBox>(view, "cb_title").Text = "Mr";
            Database.field<TextBox>(view, "tb_name").Text = "Jan";
            Database.field<TextBox>(view, "tb_surname").Text = "Botha";
            Database.field<TextBox>(view, "tb_tel_cell").Text = "0821234567";
            Database.field<TextBox>(view, "tb_number").Text = "12";
            Database.field<TextBox>(view, "tb_street").Text = "Main";
            Database.field<ComboBox>(view, "cb_suburb").Text = "JOHANNESBURG";
            Database.field<ComboBox>(view, "cb_town").Text = "SANDTON";
            Database.field<ComboBox>(view, "cb_street_type").Text = "Residential";
            Database.field<ComboBox>(view, "cb_home_type").Text = "House";
            Database.field<ComboBox>(view, "cb_residential_or_commercial").Text = "Road";
            Database.field<ComboBox>(view, "cb_area_to_pave").Text = "Driveway";
            Database.field<TextBox>(view, "tb_email").Text = "jan@example.com";
        }

        [Fact]
        public void LeadsTabListsTheMonthsLeadsAndASavedLeadAfterRefresh()
        {
            Database.login();
            // Saved before the tab is built, so it is expected in the cache's leads, by id,
            // straight away.
            Leads first = saveLead("Tabfirst");
            LeadsTab tab = new LeadsTab();
            SELTEZA.Grid.SELTEZAGrid grid = Database.field<SELTEZA.Grid.SELTEZAGrid>(tab, "leadsGrid");
            // The tab is never shown, so its grid is given a BindingContext directly.
            grid.BindingContext = new BindingContext();
            Assert.True(RaldeVikCache.getCache().RaldeVikWrapper.leads.ContainsKey(first.id));

            // Saved after the tab was built: the wrapper's refresh and then refreshGrid are both
            // called before the grid is expected to show it.
            Leads second = saveLead("Tabsecond");
            RaldeVikCache.getCache().RaldeVikWrapper.refresh();
            tab.refreshGrid();

            System.Collections.Generic.List<int> ids = new System.Collections.Generic.List<int>();
            // The wrapped lead id of every row is collected, so both leads can be found whatever
            // the row order.
            for (int row = 0; row < grid.getDataView().Count; row++)
                ids.Add(((LeadsWrapper)grid.getObjectFromRow(row)).leads.id);
            Assert.Contains(first.id, ids);
            Assert.Contains(second.id, ids);
        }

        [Fact]
        public void CheckFieldsNamesWhatIsMissingOrWrong()
        {
            Database.login();
            LeadsForm view = new LeadsForm(null, true);
            // checkFields returns one string naming each problem, and an empty string when there
            // is none.
            string required = (string)Database.call(view, "checkFields");
            Assert.Contains("Surname", required);
            Assert.Contains("Tel(C)", required);

            fill(view);
            Assert.Equal("", (string)Database.call(view, "checkFields"));

            Database.field<TextBox>(view, "tb_number").Text = "12a";
            Database.field<TextBox>(view, "tb_email").Text = "not an address";
            required = (string)Database.call(view, "checkFields");
            Assert.Contains("Number: Needs to be a numeric value", required);
            Assert.Contains("Invalid email address", required);

            // With the non-lead box ticked, the same bad number and email no longer produce any
            // message.
            Database.field<CheckBox>(view, "cbNonlead").Checked = true;
            Assert.Equal("", (string)Database.call(view, "checkFields"));
        }

        [Fact]
        public void ClientPickerFillsTheLeadFromTheChosenClient()
        {
            Database.login();
            // A surname built from the tick count lets the like query below find only these two
            // clients.
            string surname = "Picker" + DateTime.Now.Ticks;
            Qservice.Client first = new Qservice.Client { title = "Mr", name = "Koos", surname = surname, number = "1", street = "First" };
            Qservice.Client second = new Qservice.Client { title = "Mrs", name = "Anna", surname = surname, number = "2", street = "Second", telc = "0831112222" };
            RaldeVikCache.getCache().connect.save(first);
            RaldeVikCache.getCache().connect.save(second);
            LeadsForm view = new LeadsForm(null, true);
            ArrayList found = RaldeVikCache.getCache().connect.retrieveAll(new Qservice.Client(), "WHERE surname like '" + surname + "%'");
            Assert.Equal(2, found.Count);

            RaldeVik.LeadsFolder.Client picker = new RaldeVik.LeadsFolder.Client(view);
            picker.setclients(found);
            ListView list = Database.field<ListView>(picker, "lvClients");
            // Reading Handle creates the list's handle before a selection is set on it.
            IntPtr handle = list.Handle;
            // Item 1 is expected to hold the second client, whose name, street, cell number and id
            // must then be copied into the lead form.
            list.Items[1].Selected = true;
            Database.call(picker, "btnOK_Click", null, EventArgs.Empty);

            Assert.Equal("Anna", Database.field<TextBox>(view, "tb_name").Text);
            Assert.Equal("Second", Database.field<TextBox>(view, "tb_street").Text);
            Assert.Equal("0831112222", Database.field<TextBox>(view, "tb_tel_cell").Text);
            Assert.Equal(second.id, Database.field<Qservice.Client>(view, "client").id);
        }

        [Fact]
        public void PrintWritesTheLeadPdf()
        {
            Database.login();
            Leads lead = saveLead("Printsurname");
            LeadsForm view = new LeadsForm(lead, false);
            Database.field<TextBox>(view, "tb_comment").Text = "call after five";
            Database.call(view, "btn_add_comment_Click", null, EventArgs.Empty);
            Database.call(view, "btnPrintToPDF_Click", null, EventArgs.Empty);

            // The PDF path is the wrapper's FileLocations, then a Leads folder and the lead id;
            // the file is read as plain text to find the lead id, the surname and the added
            // comment.
            string pdf = RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "Leads\\Lead " + lead.id + ".pdf";
            Assert.True(File.Exists(pdf));
            string text = File.ReadAllText(pdf);
            Assert.Contains("Lead: " + lead.id, text);
            Assert.Contains("Printsurname", text);
            Assert.Contains("call after five", text);
        }

        [Fact]
        public void CreateOrderFromALeadGivesAJobCardThatViewOrderFinds()
        {
            Database.login();
            Leads lead = saveLead("Ordersurname");
            lead.email_address = "order@example.com";
            lead.street_type = "Residential";
            lead.residential_or_commercial = "ROAD";
            lead.allocated_to = "Sam Sales";
            RaldeVikCache.getCache().connect.save(lead);
            LeadsForm view = new LeadsForm(lead, false);
            // An open, saved lead enables order creation for the logged-in user.
            Assert.True(Database.field<Button>(view, "btn_createOrder").Enabled);

            // what btn_createOrder_Click does after saving the lead, up to the job card's dialog
            RaldeVik.Orders.OrderWindow orderWindow = new RaldeVik.Orders.OrderWindow(null, null, 0, null, false, 0);
            orderWindow.populateFromlead(lead);
            orderWindow.setOrderForm(null);
            // autobalance is set directly before saving, and a DialogResult of OK is taken to mean
            // the save succeeded.
            Database.set(orderWindow, "autobalance", true);
            Database.call(orderWindow, "btn_save_Click", null, EventArgs.Empty);
            Assert.Equal(DialogResult.OK, orderWindow.DialogResult);

            // what View Order (button1_Click) opens
            ArrayList found = RaldeVikCache.getCache().connect.retrieveAll(new Jobcard(), "WHERE lead = " + lead.id);
            Jobcard card = (Jobcard)Assert.Single(found.ToArray());
            Assert.Equal("Ordersurname", card.surname);
            Assert.Equal("Residential", card.street_type);
            Assert.Equal("ROAD", card.residential_or_commercial);
            Assert.Equal("Sam Sales", card.allocated_to);
        }

        [Fact]
        public void WithoutCanCreateLeadsNothingCanBeSaved()
        {
            Database.login();
            Employee employee = RaldeVikCache.getCache().employee;
            // A fresh copy of the employee row is changed, so the object in the cache stays as it
            // was and can be put back.
            Employee reader = (Employee)RaldeVikCache.getCache().connect.retrieveAll(new Employee(), "WHERE id = " + employee.id)[0];
            reader.can_create_leads = 0;
            RaldeVikCache.getCache().employee = reader;
            try
            {
                LeadsForm view = new LeadsForm(saveLead("Nopermission"), false);
                Assert.False(Database.field<Button>(view, "btn_save").Enabled);
                Assert.False(Database.field<Button>(view, "btn_add_comment").Enabled);
                Assert.False(Database.field<Button>(view, "btn_createOrder").Enabled);
            }
            finally
            {
                // Restoring the original employee keeps its rights for later tests that share the
                // cache.
                RaldeVikCache.getCache().employee = employee;
            }
        }

        [Fact]
        public void ACompleteLeadIsReadOnlyAndANewLeadCannotMakeAnOrder()
        {
            Database.login();
            Leads lead = saveLead("Completesurname");
            // complete is set only on the object and not saved, so the form is expected to read
            // the state from the lead it is given.
            lead.complete = 1;
            LeadsForm view = new LeadsForm(lead, false);
            Assert.False(Database.field<Button>(view, "btn_save").Enabled);
            Assert.False(Database.field<Button>(view, "btn_createOrder").Enabled);

            LeadsForm open = new LeadsForm(saveLead("Opensurname"), false);
            Assert.True(Database.field<Button>(open, "btn_save").Enabled);
            Assert.True(Database.field<Button>(open, "btn_createOrder").Enabled);
            // A lead that is still new, with no row yet, cannot create an order.
            Assert.False(Database.field<Button>(new LeadsForm(null, true), "btn_createOrder").Enabled);
        }

        [Fact]
        public void InTheHistoryViewOnlyAnOpenLeadCanBeEdited()
        {
            Database.login();
            RaldeVikWrapper wrapper = RaldeVikCache.getCache().RaldeVikWrapper;
            // Set to 1 for this test only and put back to 0 in finally, so other tests see the
            // wrapper as they expect.
            wrapper.LeadTypeToCache = 1;
            try
            {
                Leads done = saveLead("Historydone");
                done.complete = 1;
                Assert.False(Database.field<Button>(new LeadsForm(done, false), "btn_save").Enabled);
                Leads open = saveLead("Historyopen");
                Assert.True(Database.field<Button>(new LeadsForm(open, false), "btn_save").Enabled);
            }
            finally
            {
                wrapper.LeadTypeToCache = 0;
            }
        }
    }
}
