/*
 * Edits one lead record in a form. The constructor fills the lookup lists from the cache and then
 * either starts a blank Leads or loads the given one, together with its linked client. It then
 * enables or disables the buttons based on the cache lead-type flag, the lead's completion state
 * and the employee's permission. Save and Create Order both copy every control into leadSet and
 * the shared client, resolve or create the lead source, rebuild the address, and persist through
 * the cache connection. Create Order then opens an OrderWindow and marks the lead complete when
 * that window returns OK. The remaining handlers cascade the area and suburb lists, append
 * comments, and email the lead through Outlook. Others export it to PDF through Excel, search
 * clients by surname, or open the existing job card.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using RaldeVik.Cache;
using RaldeVik.LeadsFolder;
using RaldeVik.Orders;
using RaldeVik.Properties;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.Outlook;
using Border = Microsoft.Office.Interop.Excel.Border;
using DataGridView = System.Windows.Forms.DataGridView;
using Form = System.Windows.Forms.Form;
using Task = System.Threading.Tasks.Task;
using System.Drawing;
using RaldeVik.Qservice;

namespace RaldeVik.LeadsView
{
	public partial class LeadsView : Form
	{
		/// <summary>
		/// The lead being edited. After the first save of a new lead it is replaced by the object
		/// that save returns, which carries the new id.
		/// </summary>
		private Qservice.Leads leadSet = null;
		/// <summary>
		/// Chooses between insert-and-stamp and plain update in btn_save_Click. It is cleared after
		/// the first insert.
		/// </summary>
		private bool newLead = true;
		/// <summary>
		/// Passed on to the OrderWindow in Create Order. It stays null unless setOrderForm is
		/// called before that button is used.
		/// </summary>
		private OrdersMain orderForm = null;
		/// <summary>
		/// The client the lead points to. It is replaced by loadLead or setclient. Saves update it
		/// when its id is positive and otherwise ask whether to create it.
		/// </summary>
		private Qservice.Client client = new Qservice.Client();

		public LeadsView(object obj, bool newLead)
		{
			InitializeComponent();
			// The lookup lists are filled before loadLead runs, so its Text assignments land on
			// combos that already hold their items.
			cb_allocated_to.Items.AddRange(RaldeVikCache.getCache().RaldeVikWrapper.getSalesRepEmployeesCB());
			cb_lead_source.Items.AddRange(RaldeVikCache.getCache().RaldeVikWrapper.getHearAboutUsCB());
			cb_suburb.Items.AddRange(RaldeVikCache.getCache().RaldeVikWrapper.getAreasCB());
			// A null obj means a brand-new lead, credited to the logged-in employee.
			if (obj == null)
			{
				leadSet = new Qservice.Leads();
				lbl_loaded_by.Text = "Loaded by: " + RaldeVikCache.getCache().employee.employee_name;
			}
			else
			{
				// The cast throws if obj is anything other than a Qservice.Leads.
				leadSet = (Qservice.Leads)obj;
				lbl_loaded_by.Text = "Loaded by: " + leadSet.loaded_by;
				lbl_lead_number.Text = "Lead #: " + leadSet.id;
				loadLead();
			}

			// newLead is taken from the caller, not from whether obj was null.
			this.newLead = newLead;
			if (newLead)
				btn_createOrder.Enabled = false;

			// The gates run in order and later ones win. A nonzero LeadTypeToCache enables editing
			// only for a lead with complete 0 and deleted "no". Otherwise only complete 1 locks
			// it, and the permission check below overrides both.
			if (RaldeVikCache.getCache().RaldeVikWrapper.LeadTypeToCache != 0)
			{
				btn_save.Enabled = false;
				btn_add_comment.Enabled = false;
				btn_createOrder.Enabled = false;

				if (leadSet != null)
				{
					if (leadSet.complete == 0 && leadSet.deleted == "no")
					{
						btn_save.Enabled = true;
						btn_add_comment.Enabled = true;
						btn_createOrder.Enabled = true;
					}
				}
			}
			else if (leadSet.complete == 1)
			{
				btn_save.Enabled = false;
				btn_add_comment.Enabled = false;
				btn_createOrder.Enabled = false;
			}

			// Employees without lead rights always get a read-only form, whatever the earlier
			// checks decided.
			if (RaldeVikCache.getCache().employee.can_create_leads == 0)
			{
				btn_save.Enabled = false;
				btn_add_comment.Enabled = false;
				btn_createOrder.Enabled = false;
			}
			// A complete value of 3 is this form's marker for "could not sell".
			cbCouldNotSell.Checked = leadSet.complete == 3;
			ToolTip toolTip1 = new ToolTip();
			toolTip1.AutoPopDelay = 5000;
			toolTip1.InitialDelay = 1000;
			toolTip1.ReshowDelay = 500;
			toolTip1.ShowAlways = true;
			// The tooltip holds the email text as it was at construction. Later edits to the box
			// do not refresh it.
			toolTip1.SetToolTip(tb_email, tb_email.Text);
			// View Order stays visible only when the form is read-only, such as a completed lead.
			if (btn_save.Enabled)
				button1.Visible = false;
		}


		private void btn_save_Click(object sender, EventArgs e)
		{
			// Save requires only title, name and surname. Create Order applies the full
			// checkFields list instead.
			string required = "";
			if (cb_title.Text == "")
			{
				required += "Title" + Environment.NewLine;
			}
			if (tb_name.Text == "")
			{
				required += "Name" + Environment.NewLine;
			}
			if (tb_surname.Text == "")
			{
				required += "Surname" + Environment.NewLine;
			}
			if (required != "")
			{
				MessageBox.Show("Please enter the following data:\n" + required);
				return;
			}
			// The same copy block is repeated in btn_createOrder_Click. Both must be kept in step
			// when a field is added.
			leadSet.is_company = cbIsCompany.Checked ? 1 : 0;
			leadSet.company_name = tbCompanyname.Text;
			leadSet.non_lead = cbNonlead.Checked ? 1 : 0;
			// This value is overwritten below by the rebuilt address.
			leadSet.address = tb_address.Text;
			leadSet.allocated_to = cb_allocated_to.Text;
			leadSet.appointment_date = dtp_appointment_date.Value.ToString("yyyy-MM-dd HH:mm:ss");
			leadSet.area_to_pave = cb_area_to_pave.Text;
			leadSet.cell_tel = tb_tel_cell.Text;
			leadSet.comment = tb_comments.Text;
			leadSet.complex_name = tb_complex_name.Text;
			leadSet.first_names = tb_name.Text;
			leadSet.home_tel = tb_tel_home.Text;
			leadSet.home_type = cb_home_type.Text;
			leadSet.street_number = tb_number.Text;
			leadSet.street_name = tb_street.Text;
			// The Residential/Commercial combo is stored in street_type. The street-kind combo
			// (STREET, AVENUE and so on) is stored in residential_or_commercial at 1049.
			leadSet.street_type = cb_street_type.Text;
			leadSet.suburb = cb_suburb.Text;
			leadSet.surname = tb_surname.Text;
			leadSet.title = cb_title.Text;
			leadSet.town = cb_town.Text;
			leadSet.vat_number = tb_vat_number.Text;
			leadSet.work_tel = tb_tel_work.Text;
			leadSet.lead_source = cb_lead_source.Text;
			leadSet.email_address = tb_email.Text;
			leadSet.residential_or_commercial = cb_residential_or_commercial.Text;
			
			// A list pick carries its Hear_about_us row in the ComboBoxItem tag. A null item means
			// the user typed free text.
			ComboBoxItem selectedItem = (ComboBoxItem)cb_lead_source.SelectedItem;
			if (selectedItem != null)
			{
				Qservice.Hear_about_us hau = (Qservice.Hear_about_us)selectedItem.tag;
				leadSet.hear_about_us = hau.id;
			}
			else
			{
				// Typed text is matched by name with LIKE. With no match, a new source row is
				// saved and its returned id is used. With a match, the save aborts so the user
				// picks the listed entry, although leadSet has already been changed in memory.
				ArrayList found = RaldeVikCache.getCache().connect.retrieveAll(new Qservice.Hear_about_us(), "WHERE `name` like '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(cb_lead_source.Text) + "'");
				if (found.Count == 0)
				{
					//add new lead source
					Qservice.Hear_about_us newLead_source = new Hear_about_us();
					newLead_source.deleted = "no";
					newLead_source.name = cb_lead_source.Text;
					Qservice.Hear_about_us found_obj = (Qservice.Hear_about_us)RaldeVikCache.getCache().connect.save(newLead_source);
					leadSet.hear_about_us = found_obj.id;
				}
				else
				{
					MessageBox.Show("Lead source already exists\nPlease select it from the list");
					return;
				}
			}

			// The suburb code comes from the Suburb tag of the picked town item. It stays "0" when
			// the town was typed rather than picked.
			ComboBoxItem selectedSub = (ComboBoxItem)cb_town.SelectedItem;
			string code = "0";
			if (selectedSub != null)
			{
				Qservice.Suburb suburb = (Qservice.Suburb)selectedSub.tag;
				code = "" + suburb.code;
			}

			//concat address fields
			leadSet.address = tb_number.Text
							  + Environment.NewLine + tb_street.Text
							  + Environment.NewLine + tb_complex_name.Text
							  + Environment.NewLine + cb_suburb.Text
							  + Environment.NewLine + cb_town.Text
							  + Environment.NewLine + code;
			//display address in box
			tb_address.Text = leadSet.address;
			// The original loader is kept. Only a null or empty loaded_by is filled with the
			// current employee.
			if (leadSet.loaded_by != null)
			{
				if (leadSet.loaded_by == "")
					leadSet.loaded_by = RaldeVikCache.getCache().employee.employee_name;
			}
			else
				leadSet.loaded_by = RaldeVikCache.getCache().employee.employee_name;

			// New leads get deleted "no", which the constructor's edit gate later checks for.
			if (leadSet.deleted == null)
				leadSet.deleted = "no";

			// Client fields are copied from the controls. client.address takes the address just
			// rebuilt above.
			client.title = cb_title.Text;
			client.name = tb_name.Text;

			client.number = tb_number.Text;
			client.address = tb_address.Text;
			client.complex = tb_complex_name.Text;
			client.email = tb_email.Text;
			client.street = tb_street.Text;
			client.surname = tb_surname.Text;
			client.telc = tb_tel_cell.Text;
			client.telh = tb_tel_home.Text;
			client.telw = tb_tel_work.Text;
			client.vat = tb_vat_number.Text;
			client.home_type = cb_home_type.Text;
			client.residential_commercial = cb_street_type.Text;
			client.area = cb_suburb.Text;
			client.suburb = cb_town.Text;
			client.street_type = cb_residential_or_commercial.Text;

			// An existing client is updated in place. For a new one, answering No leaves
			// leadSet.client unchanged, so the lead stays unlinked.
			if (client.id > 0)
			{
				RaldeVikCache.getCache().connect.save(client);
				leadSet.client = client.id;
			}
			else
			{
				DialogResult res = MessageBox.Show("Do you want to create a new client?", "CREATE CLIENT", MessageBoxButtons.YesNo);
				if (res == DialogResult.Yes)
				{
					Qservice.Client sclient = (Qservice.Client)RaldeVikCache.getCache().connect.save(client);
					leadSet.client = sclient.id;
				}
			}

			// Ticking the box sets 3. Unticking reverts only a 3 back to 0, so a completed lead
			// (1) keeps its state.
			if (cbCouldNotSell.Checked)
			{
				leadSet.complete = 3;
			}
			else if (leadSet.complete == 3)
			{
				leadSet.complete = 0;
			}
			// Inserting stamps loaded_date and adopts the returned object so leadSet gets its id.
			// The form closes straight after, so the label update is only briefly seen.
			if (newLead)
			{
				leadSet.loaded_date = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
				leadSet = (Qservice.Leads)RaldeVikCache.getCache().connect.save(leadSet);
				newLead = false;
				lbl_lead_number.Text = "Lead #: " + leadSet.id;
				MessageBox.Show("Created");

				Close();
				return;
			}
			else
			{
				// On an update the returned object is not used. The form closes after the
				// confirmation.
				RaldeVikCache.getCache().connect.save(leadSet);
				MessageBox.Show("Updated");

				Close();
				return;
			}
		}




		/// <summary>
		/// Fills the controls from leadSet, the reverse of the save mapping, and then overlays the
		/// linked client's details.
		/// </summary>
		private void loadLead()
		{
			tb_address.Text = leadSet.address;
			cb_allocated_to.Text = leadSet.allocated_to;
			// Convert.ToDateTime turns a null string into DateTime.MinValue, which the picker
			// refuses. Any such failure is swallowed and the picker keeps its default.
			try
			{
				dtp_appointment_date.Value = Convert.ToDateTime(leadSet.appointment_date);
			}
			catch { }
			cb_area_to_pave.Text = leadSet.area_to_pave;
			tb_tel_cell.Text = leadSet.cell_tel;
			tb_complex_name.Text = leadSet.complex_name;
			tb_name.Text = leadSet.first_names;
			tb_tel_home.Text = leadSet.home_tel;
			cb_home_type.Text = leadSet.home_type;
			tb_number.Text = leadSet.street_number;
			tb_street.Text = leadSet.street_name;
			cb_street_type.Text = leadSet.street_type;
			// Setting the area text fires its TextChanged and can trigger SelectedIndexChanged,
			// which refills the suburb list. That is why the town text is set only afterwards, at
			// 1191.
			cb_suburb.Text = leadSet.suburb;
			tb_surname.Text = leadSet.surname;
			cb_title.Text = leadSet.title;
			cb_town.Text = leadSet.town;
			tb_vat_number.Text = leadSet.vat_number;
			tb_tel_work.Text = leadSet.work_tel;
			tb_email.Text = leadSet.email_address;
			cb_lead_source.Text = leadSet.lead_source;
			tb_comments.Text = leadSet.comment;
			cb_residential_or_commercial.Text = leadSet.residential_or_commercial;
			cbNonlead.Checked = leadSet.non_lead == 1;
			cbIsCompany.Checked = leadSet.is_company == 1;
			tbCompanyname.Text = leadSet.company_name;
			// setclient rewrites the name, phone and address controls, so the client record's
			// values win over the lead's where both exist.
			if (leadSet.client > 0)
			{
				ArrayList foundClients = RaldeVikCache.getCache().connect.retrieveAll(new Qservice.Client(), "WHERE id = " + leadSet.client);
				if (foundClients.Count > 0)
				{
					client = (Qservice.Client)foundClients[0];
					if (client != null)
						setclient(client);
				}
			}
		}


		/// <summary>
		/// Appends a stamped line of the form "yyyy-MM-dd HH:mm - (employee ) : text" to the
		/// read-only history. It reaches the database only on a later Save or Create Order.
		/// </summary>
		private void btn_add_comment_Click(object sender, EventArgs e)
		{
			if (tb_comment.Text != "")
			{
				tb_comments.Text += DateTime.Now.ToString("yyyy-MM-dd HH:mm") + " - (" + RaldeVikCache.getCache().employee.employee_name + " ) : " + tb_comment.Text + Environment.NewLine;
			}
			// The input box is cleared even when nothing was added.
			tb_comment.Text = "";
		}

		/// <summary>
		/// Type-ahead for the area combo. From four characters on, it selects the first item whose
		/// text starts with what was typed; the match is case-sensitive. For example, "ABCD"
		/// selects the first item beginning "ABCD".
		/// </summary>
		private void cb_suburb_TextChanged(object sender, EventArgs e)
		{
			if (cb_suburb.Text.Length > 3)
			{
				int itemindex = 0;
				foreach (object item in this.cb_suburb.Items)
				{
					string str = item.ToString();
					if (str.IndexOf(cb_suburb.Text) == 0)
					{
						// Selecting the item replaces the text with the full item text. The caret
						// is then put one character before its end.
						cb_suburb.SelectedIndex = itemindex;
						cb_suburb.Select(cb_suburb.Text.Length - 1, 0);
						break;
					}
					itemindex++;
				}
			}
		}

		/// <summary>
		/// The suburb list always depends on the chosen area. It is emptied on every change and
		/// stays empty when no listed area is selected.
		/// </summary>
		private void cb_suburb_SelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBoxItem selectedItem = (ComboBoxItem)cb_suburb.SelectedItem;
			cb_town.Items.Clear();
			if (selectedItem == null)
				return;
			cb_town.Items.AddRange(RaldeVikCache.getCache().RaldeVikWrapper.getSuburbsCB(selectedItem.id));
		}

		/// <summary>
		/// The same type-ahead for the suburb combo, over the items loaded for the current area.
		/// </summary>
		private void cb_town_TextChanged(object sender, EventArgs e)
		{
			if (cb_town.Text.Length > 3)
			{
				int itemindex = 0;
				foreach (object item in this.cb_town.Items)
				{
					string str = item.ToString();
					if (str.IndexOf(cb_town.Text) == 0)
					{
						cb_town.SelectedIndex = itemindex;
						cb_town.Select(cb_town.Text.Length - 1, 0);
						break;
					}
					itemindex++;
				}
			}
		}
		/// <summary>
		/// Returns one line per missing or invalid field, or "" when the lead passes. A ticked Non
		/// Lead skips every check.
		/// </summary>
		private string checkFields()
		{
			string required = "";
			if (cbNonlead.Checked)
				return required;

			if (cb_title.Text == "")
			{
				required += "Title" + Environment.NewLine;
			}
			if (tb_name.Text == "")
			{
				required += "Name" + Environment.NewLine;
			}
			if (tb_surname.Text == "")
			{
				required += "Surname" + Environment.NewLine;
			}
			if (tb_tel_cell.Text == "")
			{
				required += "Tel(C)" + Environment.NewLine;
			}
			if (tb_number.Text == "")
			{
				required += "Number" + Environment.NewLine;
			}
			else
			{
				// The number must parse with integer style. For example, "12" passes and "12A"
				// adds the numeric message.
				bool isnumber = RaldeVikCache.getCache().RaldeVikWrapper.isNumeric(tb_number.Text,
					System.Globalization.NumberStyles.Integer);
				if (!isnumber)
				{
					required += "Number: Needs to be a numeric value" + Environment.NewLine;
				}
			}
			if (tb_street.Text == "")
			{
				required += "Street" + Environment.NewLine;
			}
			// The messages follow the on-screen labels: cb_suburb is labelled Area and cb_town is
			// labelled Suburb.
			if (cb_suburb.Text == "")
			{
				required += "Area" + Environment.NewLine;
			}
			if (cb_town.Text == "")
			{
				required += "Suburb" + Environment.NewLine;
			}
			if (cb_street_type.Text == "")
			{
				required += "Residential or commercial" + Environment.NewLine;
			}
			if (cb_home_type.Text == "")
			{
				required += "Home type" + Environment.NewLine;
			}
			if (cb_residential_or_commercial.Text == "")
			{
				required += "Street type" + Environment.NewLine;
			}
			if (cb_area_to_pave.Text == "")
			{
				required += "Area to pave" + Environment.NewLine;
			}
			if (tb_email.Text == "")
			{
				required += "Email (enter 'NONE' or valid email address)" + Environment.NewLine;
			}
			// A non-empty email must also satisfy IsValidEmail. Only one of the two email messages
			// can appear.
			if (tb_email.Text != "")
			{
				if (!RaldeVikCache.getCache().RaldeVikWrapper.IsValidEmail(tb_email.Text))
				{
					required += "Invalid email address" + Environment.NewLine;
				}
			}
			return required;
		}

		/// <summary>
		/// Validates the lead, saves it and the client as Save does, then opens an order prefilled
		/// from the lead.
		/// </summary>
		private void btn_createOrder_Click(object sender, EventArgs e)
		{
			// The combo is consulted only when the stored value is exactly "". A null allocated_to
			// skips this check.
			if (leadSet.allocated_to == "")
			{
				leadSet.allocated_to = cb_allocated_to.Text;
				if (leadSet.allocated_to == "")
				{
					MessageBox.Show("Lead not allocated to sales rep");
					return;
				}
			}
			string required = checkFields();

			if (required.Length > 0)
			{
				MessageBox.Show("Please enter the following data:\n" + required);
				return;
			}


			leadSet.is_company = cbIsCompany.Checked ? 1 : 0;
			leadSet.company_name = tbCompanyname.Text;
			leadSet.non_lead = cbNonlead.Checked ? 1 : 0;
			leadSet.address = tb_address.Text;
			leadSet.allocated_to = cb_allocated_to.Text;
			leadSet.appointment_date = dtp_appointment_date.Value.ToString("yyyy-MM-dd HH:mm:ss");
			leadSet.area_to_pave = cb_area_to_pave.Text;
			leadSet.cell_tel = tb_tel_cell.Text;
			leadSet.comment = tb_comments.Text;
			leadSet.complex_name = tb_complex_name.Text;
			leadSet.first_names = tb_name.Text;
			leadSet.home_tel = tb_tel_home.Text;
			leadSet.home_type = cb_home_type.Text;
			leadSet.street_number = tb_number.Text;
			leadSet.street_name = tb_street.Text;
			leadSet.street_type = cb_street_type.Text;
			leadSet.suburb = cb_suburb.Text;
			leadSet.surname = tb_surname.Text;
			leadSet.title = cb_title.Text;
			leadSet.town = cb_town.Text;
			leadSet.vat_number = tb_vat_number.Text;
			leadSet.work_tel = tb_tel_work.Text;
			leadSet.lead_source = cb_lead_source.Text;
			leadSet.email_address = tb_email.Text;
			leadSet.residential_or_commercial = cb_residential_or_commercial.Text;

			ComboBoxItem selectedItem = (ComboBoxItem)cb_lead_source.SelectedItem;
			if (selectedItem != null)
			{
				Qservice.Hear_about_us hau = (Qservice.Hear_about_us)selectedItem.tag;
				leadSet.hear_about_us = hau.id;
			}
			else
			{
				ArrayList found = RaldeVikCache.getCache().connect.retrieveAll(new Qservice.Hear_about_us(), "WHERE `name` like '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(cb_lead_source.Text) + "'");
				if (found.Count == 0)
				{
					//add new lead source
					Qservice.Hear_about_us newLead_source = new Hear_about_us();
					newLead_source.deleted = "no";
					newLead_source.name = cb_lead_source.Text;
					Qservice.Hear_about_us found_obj = (Qservice.Hear_about_us)RaldeVikCache.getCache().connect.save(newLead_source);
					leadSet.hear_about_us = found_obj.id;
				}
				else
				{
					MessageBox.Show("Lead source already exists\nPlease select it from the list");
					return;
				}
			}

			ComboBoxItem selectedSub = (ComboBoxItem)cb_town.SelectedItem;
			string code = "0";
			if (selectedSub != null)
			{
				Qservice.Suburb suburb = (Qservice.Suburb)selectedSub.tag;
				code = "" + suburb.code;
			}

			//concat address fields
			leadSet.address = tb_number.Text
							  + Environment.NewLine + tb_street.Text
							  + Environment.NewLine + tb_complex_name.Text
							  + Environment.NewLine + cb_suburb.Text
							  + Environment.NewLine + cb_town.Text
							  + Environment.NewLine + code;
			//display address in box
			tb_address.Text = leadSet.address;
			if (leadSet.loaded_by != null)
			{
				if (leadSet.loaded_by == "")
					leadSet.loaded_by = RaldeVikCache.getCache().employee.employee_name;
			}
			else
				leadSet.loaded_by = RaldeVikCache.getCache().employee.employee_name;

			if (leadSet.deleted == null)
				leadSet.deleted = "no";

			client.title = cb_title.Text;
			client.name = tb_name.Text;

			client.number = tb_number.Text;
			client.address = tb_address.Text;
			client.complex = tb_complex_name.Text;
			client.email = tb_email.Text;
			client.street = tb_street.Text;
			client.surname = tb_surname.Text;
			client.telc = tb_tel_cell.Text;
			client.telh = tb_tel_home.Text;
			client.telw = tb_tel_work.Text;
			client.vat = tb_vat_number.Text;
			client.home_type = cb_home_type.Text;
			client.residential_commercial = cb_street_type.Text;
			client.area = cb_suburb.Text;
			client.suburb = cb_town.Text;
			client.street_type = cb_residential_or_commercial.Text;

			if (client.id > 0)
			{
				RaldeVikCache.getCache().connect.save(client);
				leadSet.client = client.id;
			}
			else
			{
				DialogResult res = MessageBox.Show("Do you want to create a new client?", "CREATE CLIENT", MessageBoxButtons.YesNo);
				if (res == DialogResult.Yes)
				{
					Qservice.Client sclient = (Qservice.Client)RaldeVikCache.getCache().connect.save(client);
					leadSet.client = sclient.id;
				}
			}

			if (cbCouldNotSell.Checked)
			{
				leadSet.complete = 3;
			}
			else if (leadSet.complete == 3)
			{
				leadSet.complete = 0;
			}
			//save lead data
			RaldeVikCache.getCache().connect.save(leadSet);

			// A blank OrderWindow is filled from the lead. On OK the lead is marked complete (1),
			// saved again, and the form closes. A cancel leaves it saved but not complete.
			OrderWindow orderWindow = new OrderWindow(null, null, 0, null, false, 0);
			orderWindow.populateFromlead(leadSet);
			orderWindow.setOrderForm(orderForm);
			DialogResult dr = orderWindow.ShowDialog();
			if (dr == DialogResult.OK)
			{
				leadSet.complete = 1;
				RaldeVikCache.getCache().connect.save(leadSet);
				Close();
				return;
			}
		}

		/// <summary>
		/// Must be called before Create Order for the order window to receive the orders form.
		/// </summary>
		public void setOrderForm(OrdersMain form)
		{
			orderForm = form;
		}

		/// <summary>
		/// Builds an Outlook message to the selected sales rep from the current control values and
		/// shows it unsent. The subject uses leadSet.id, which is 0 for a lead not yet saved.
		/// </summary>
		private void btnEmailLead_Click(object sender, EventArgs e)
		{
			try
			{
				ComboBoxItem selectedItem = (ComboBoxItem)cb_allocated_to.SelectedItem;
				if (selectedItem == null)
				{
					MessageBox.Show("No sales rep selected");
					return;
				}
				// The rep is looked up in the cached Employees by the combo item's id. A missing
				// entry ends the handler silently.
				Cache.EmployeeWrapper empWrapper = (Cache.EmployeeWrapper)RaldeVikCache.getCache().RaldeVikWrapper.Employees[selectedItem.id];
				if (empWrapper == null)
					return;

				if (MessageBox.Show("email lead?", "email lead", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				{
					return;
				}

				Microsoft.Office.Interop.Outlook.Application oApp = new Microsoft.Office.Interop.Outlook.Application();
				Microsoft.Office.Interop.Outlook.MailItem oMsg = (Microsoft.Office.Interop.Outlook.MailItem)oApp.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);
				oMsg.To = empWrapper.employee.email;
				oMsg.Subject = "Lead# " + leadSet.id;

				oMsg.Body = "Hi " + empWrapper.employee.employee_name + Environment.NewLine + Environment.NewLine;

				oMsg.Body += "Lead info:" + Environment.NewLine + Environment.NewLine;
				oMsg.Body += "Customer: " + cb_title.Text + " " + tb_name.Text +
								" " + tb_surname.Text + Environment.NewLine + Environment.NewLine;
				oMsg.Body += "Tel (H): " + tb_tel_home.Text + " Tel (W): " +
								tb_tel_work.Text + " Tel (Cell): " + tb_tel_cell.Text + Environment.NewLine + Environment.NewLine;
				oMsg.Body += "Address: " + Environment.NewLine + Environment.NewLine;
				oMsg.Body += tb_address.Text + Environment.NewLine + Environment.NewLine;
				oMsg.Body += "Type: " + cb_residential_or_commercial.Text + Environment.NewLine + Environment.NewLine;
				oMsg.Body += "Area to pave: " + cb_area_to_pave.Text + Environment.NewLine + Environment.NewLine;
				oMsg.Body += "Home type: " + cb_home_type.Text + Environment.NewLine + Environment.NewLine;
				oMsg.Body += "Appointment date: " + dtp_appointment_date.Value.ToString("yyyy-MM-dd") + Environment.NewLine + Environment.NewLine;
				oMsg.Body += "Comments: " + Environment.NewLine + tb_comments.Text;
				((_MailItem)oMsg).Display(Type.Missing);
			}
			catch
			{
				// Any failure, including Outlook being unavailable, ends up in this one generic
				// message.
				MessageBox.Show("Failed\n\nPlease check sales rep email address");
			}

		}

		private void btnPrintToPDF_Click(object sender, EventArgs e)
		{
			// An id of 0 means the lead has never been saved, and the PDF file name needs the id.
			if (leadSet.id == 0)
			{
				MessageBox.Show("Please save lead first as lead needs a number");
				return;
			}
			createReport();
		}


		/// <summary>
		/// Builds a one-sheet Excel workbook: a boxed heading, then the lead text in one merged
		/// cell. It exports the sheet to FileLocations\Leads\Lead &lt;id&gt;.pdf, opens that file,
		/// and always closes Excel.
		/// </summary>
		private void createReport()
		{

			Microsoft.Office.Interop.Excel.Application oXL = new Microsoft.Office.Interop.Excel.Application();
			Workbook oWB = oXL.Workbooks.Add();
			Worksheet oSheet = (Worksheet)oWB.ActiveSheet;

			try
			{
				// Page-setup failures are ignored, so the export still runs with default settings.
				oSheet.PageSetup.Zoom = false;
				oSheet.PageSetup.FitToPagesWide = 1;
				oSheet.PageSetup.Orientation = XlPageOrientation.xlLandscape;
				oSheet.PageSetup.PaperSize = XlPaperSize.xlPaperA4;
			}
			catch (System.Exception) { }

			int copyrow = 1;
			// The row index is threaded through both writers. Headings start at row 1 and return
			// 7, and the body writes row 8.
			copyrow = printHeadings(oSheet, copyrow);
			copyrow = printBody(oSheet, copyrow);

			oXL.Visible = false;
			oXL.UserControl = true;
			try
			{
				Bitmap bm = new Bitmap(Resources.Logo);
				// The logo is placed only when Logo.jpg exists under FileLocations plus
				// subDirectory. It goes at the top-left, sized 180 by 60 points over the heading
				// box.
				if (File.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + RaldeVikCache.getCache().RaldeVikWrapper.subDirectory + "\\Logo.jpg"))
				{
					oSheet.Shapes.AddPicture(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + RaldeVikCache.getCache().RaldeVikWrapper.subDirectory + "\\Logo.jpg",
					Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoCTrue, 5, 5, 180, 60);
				}
			}
			catch { }

			oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[100, 100]).EntireColumn.AutoFit();
			// The sheet is protected after the cells are written and sized, so the writes above
			// are not blocked.
			oSheet.Protect("<SHEET_PROTECTION_PASSWORD>", oSheet.ProtectDrawingObjects, true, oSheet.ProtectScenarios, true, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

			try
			{
				if (!Directory.Exists(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "Leads\\"))
				{
					Directory.CreateDirectory(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "Leads");
				}
				// Excel adds the .pdf extension itself. That is why Process.Start appends it to
				// the same path.
				oWB.ExportAsFixedFormat(XlFixedFormatType.xlTypePDF, RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "Leads\\Lead " + leadSet.id, Type.Missing,
				 Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

				Process.Start(RaldeVikCache.getCache().RaldeVikWrapper.FileLocations + "Leads\\Lead " + leadSet.id + ".pdf");
			}
			catch (System.Exception)
			{
			}
			finally
			{
				// The workbook is closed without saving and Excel is quit even when the export
				// fails, so no hidden Excel instance is left open.
				oWB.Close(false, Type.Missing, Type.Missing);
				oXL.Quit();
			}
		}


		/// <summary>
		/// Starting from row 1: row 2 holds the right-aligned lead number and row 3 the italic
		/// franchise line, both merged across E to I. Row 4 holds the date in G and H. A1:I5 gets a
		/// medium border and bold font, and 7 is returned.
		/// </summary>
		private int printHeadings(Worksheet oSheet, int row)
		{
			row++;

			oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).MergeCells = true;
			oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;

			oSheet.Cells[row, 5] = "Lead: " + leadSet.id;

			row++;
			oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).MergeCells = true;
			oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
			oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).Font.Italic = true;
			oSheet.Cells[row, 5] = RaldeVikCache.getCache().RaldeVikWrapper.FranchiseName + " " + RaldeVikCache.getCache().RaldeVikWrapper.location;
			row++;
			oSheet.Cells[row, 7] = "Date: ";
			oSheet.Cells[row, 8] = DateTime.Today.ToShortDateString();
			row++;

			Range range = oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[row, 9]);
			range.BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlMedium, XlColorIndex.xlColorIndexAutomatic, 1);
			range.Font.Bold = true;

			row++;
			row++;

			return row;
		}
		/// <summary>
		/// Merges A8:I40 into one bordered cell aligned top-left and writes the whole lead text
		/// into it, with "\n" as line breaks. It returns the next row, 9.
		/// </summary>
		private int printBody(Worksheet oSheet, int row)
		{
			int copycol = 1;
			row++;

			string body = "";
			Range rg = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[40, 9]);
			rg.Select();
			rg.HorizontalAlignment = XlHAlign.xlHAlignCenter;


			rg.Borders.Weight = XlBorderWeight.xlThin;
			rg.Borders.LineStyle = XlLineStyle.xlContinuous;
			rg.MergeCells = true;
			rg.Cells.EntireColumn.AutoFit();
			rg.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
			rg.VerticalAlignment = XlVAlign.xlVAlignTop;

			string newAddress = "";
			// An empty address box is first filled from the stored lead address, which also
			// changes the form's own control.
			if ((leadSet != null) && (tb_address.Text.Length < 1))
			{
				tb_address.Text = leadSet.address;
			}
			newAddress = tb_address.Text;

			body += "\nLead info:\n\n";
			body += "Customer: " + cb_title.Text + " " + tb_name.Text + " " + tb_surname.Text + "\n\n";
			body += "Tel (H): " + tb_tel_home.Text + " Tel (W): " + tb_tel_work.Text + " Tel (Cell): " + tb_tel_cell.Text + "\n\n";
			body += "Address: " + "\n\n";
			body += newAddress + "\n\n";
			body += "Type: " + cb_residential_or_commercial.Text + "\n";
			body += "Area to pave: " + cb_area_to_pave.Text + "\n";
			body += "Home type: " + cb_home_type.Text + "\n\n";
			body += "Appointment date: " + dtp_appointment_date.Value.ToString("yyyy-MM-dd") + "\n\n";
			body += "Comments: " + "\n" + tb_comments.Text;
			oSheet.Cells[row++, copycol++] = body;
			int copyrow = row;
			return copyrow;
		}

		/// <summary>
		/// Finds clients whose surname starts with the typed text and hands the matches to a dialog
		/// that receives this form. It does nothing for an empty surname.
		/// </summary>
		private void btnsearchsurname_Click(object sender, EventArgs e)
		{
			if (tb_surname.Text == "")
			{
				return;
			}

			ArrayList found = RaldeVikCache.getCache().connect.retrieveAll(new Qservice.Client(), "WHERE surname like '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(tb_surname.Text) + "%'");

			if (found.Count == 0)
			{
				MessageBox.Show("Not found");
				return;
			}
			LeadsFolder.Client cForm = new LeadsFolder.Client(this);
			cForm.setclients(found);
			cForm.ShowDialog();
		}

		/// <summary>
		/// Copies a client's details into the controls and adopts it as the shared client, so the
		/// next save updates that record. Lead-only fields such as source and comments are left
		/// alone.
		/// </summary>
		public void setclient(object cla)
		{
			Qservice.Client clientObj = (Qservice.Client)cla;
			cb_title.Text = clientObj.title;
			tb_name.Text = clientObj.name;
			tb_number.Text = clientObj.number;
			tb_address.Text = clientObj.address;
			tb_complex_name.Text = clientObj.complex;
			tb_email.Text = clientObj.email;
			tb_street.Text = clientObj.street;
			tb_surname.Text = clientObj.surname;
			tb_tel_cell.Text = clientObj.telc;
			tb_tel_home.Text = clientObj.telh;
			tb_tel_work.Text = clientObj.telw;
			tb_vat_number.Text = clientObj.vat;
			cb_home_type.Text = clientObj.home_type;
			cb_street_type.Text = clientObj.residential_commercial;
			// The client's area goes to the area combo and its suburb to the town combo, matching
			// the save mapping.
			cb_suburb.Text = clientObj.area;
			cb_town.Text = clientObj.suburb;
			cb_residential_or_commercial.Text = clientObj.street_type;
			client = clientObj;

		}

		/// <summary>
		/// Colours the panel to match the choice. Any other text keeps the previous colour.
		/// </summary>
		private void cb_street_type_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cb_street_type.Text == "Residential") //residential
				panel2.BackColor = Color.Beige;
			if (cb_street_type.Text == "Commercial") //commercial
				panel2.BackColor = Color.LightBlue;
		}

		/// <summary>
		/// Opens the first job card linked to this lead id. Nothing happens when none exists.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{

			ArrayList found = RaldeVikCache.getCache().connect.retrieveAll(new Qservice.Jobcard(), "WHERE lead = " + leadSet.id);
			if (found.Count > 0)
			{
				Qservice.Jobcard foundJC = (Qservice.Jobcard)found[0];
				OrderWindow orderWindow = new OrderWindow(foundJC, null, 0, null, false, 0);
				orderWindow.ShowDialog();
			}
		}
	}
}
