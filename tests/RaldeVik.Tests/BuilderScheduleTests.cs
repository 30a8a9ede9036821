/*
 * Drives the builder schedule form through reflection, with a fresh builder employee for each
 * test. open selects that builder and shows the form, and mouse feeds mouse events to the grid's
 * protected handlers at the centre of a chosen cell. Assertions read the saved Builder_Schedule
 * and Jobcard rows back from the database, or read the grid's private fields, rather than what is
 * on screen. One test checks that a two-click span is stored with the right day and times, and
 * that deleting it clears the job card's starting date; the others check paint layout and week
 * paging.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using RaldeVik.Cache;
using RaldeVik.Orders;
using RaldeVik.Qservice;
using Xunit;
using ScheduleForm = RaldeVik.BuilderSchedule.BuilderSchedule;

namespace RaldeVik.Tests
{
    [Collection("database")]
    public class BuilderScheduleTests
    {
        /// <summary>
        /// Set by login and read by open, which picks this employee in the builder combo; it is
        /// shared by all tests in the class, so each test calls login first.
        /// </summary>
        private static Employee builder;

        private static void login()
        {
            Database.connect();
            // The tick count gives each test's builder a distinct name in a database that the
            // whole run shares.
            builder = new Employee { employee_name = "Builder " + DateTime.Now.Ticks, employee_role = "Builder", deleted = "no" };
            RaldeVikCache.getCache().connect.save(builder);
            Database.login();
        }

        private static ScheduleForm open(Jobcard card, out BuilderScheduleGrid grid)
        {
            ScheduleForm form = new ScheduleForm(card);
            ComboBox cbBuilder = Database.field<ComboBox>(form, "cbBuilder");
            // Matches on id, not text; if no item matches, the combo keeps whatever the form
            // selected.
            foreach (ComboBoxItem item in cbBuilder.Items)
                if (item.id == builder.id)
                    cbBuilder.SelectedItem = item;
            grid = Database.field<BuilderScheduleGrid>(form, "builderScheduleGrid");
            // The form is shown and the grid repainted before any cell rectangle is asked for.
            form.Show();
            grid.Refresh();
            return form;
        }

        private static void mouse(string handler, BuilderScheduleGrid grid, MouseButtons button, int col, int row)
        {
            // getCellRectangle takes a Point with the column as X and the row as Y; aiming at the
            // centre keeps the click clear of cell borders.
            Rectangle cell = (Rectangle)Database.call(grid, "getCellRectangle", new Point(col, row));
            grid.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(grid, new object[] { new MouseEventArgs(button, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0) });
        }

        [Fact]
        public void TwoClicksScheduleTheJobcardWithTheBuilderAndDeleteRemovesIt()
        {
            login();
            Jobcard card = (Jobcard)RaldeVikCache.getCache().connect.save(new Jobcard { title = "Mr", first_names = "Jan", surname = "Schedule", suburb = "SANDTON" });
            BuilderScheduleGrid grid;
            ScheduleForm form = open(card, out grid);
            DateTime monday = grid.selectedRange;
            DateTime wednesday = monday.AddDays(2);

            // Press at column 4, move to column 7, press again: the expected values show that row
            // 2 is Monday plus two days and that this span is stored as 08:00 to 09:30.
            mouse("OnMouseDown", grid, MouseButtons.Left, 4, 2);
            mouse("OnMouseMove", grid, MouseButtons.None, 7, 2);
            mouse("OnMouseDown", grid, MouseButtons.Left, 7, 2);

            ArrayList saved = RaldeVikCache.getCache().connect.retrieveAll(new Builder_Schedule(), "WHERE deleted = 'no' AND order_id = " + card.id);
            Builder_Schedule schedule = Assert.Single(saved.ToArray()) as Builder_Schedule;
            Assert.Equal(builder.id, schedule.builder_id);
            Assert.Equal(wednesday.ToString("yyyy-MM-dd") + " 08:00", schedule.start_time);
            Assert.Equal(wednesday.ToString("yyyy-MM-dd") + " 09:30", schedule.end_time);
            // The expected name joins the prefix and the job card id with the title, first names,
            // surname and suburb, in that order.
            Assert.Equal("JHB" + card.id + " Mr, Jan, Schedule SANDTON", schedule.name);
            Jobcard stored = (Jobcard)RaldeVikCache.getCache().connect.retrieveAll(new Jobcard(), "WHERE id = " + card.id)[0];
            Assert.Equal(wednesday.ToString("yyyy-MM-dd"), stored.starting_date);

            // A click inside the saved span selects it, so deleteItem acts on that entry;
            // afterwards no undeleted row remains and starting_date is empty again.
            mouse("OnMouseDown", grid, MouseButtons.Left, 5, 2);
            grid.deleteItem();
            Assert.Empty(RaldeVikCache.getCache().connect.retrieveAll(new Builder_Schedule(), "WHERE deleted = 'no' AND order_id = " + card.id));
            stored = (Jobcard)RaldeVikCache.getCache().connect.retrieveAll(new Jobcard(), "WHERE id = " + card.id)[0];
            Assert.Equal("", stored.starting_date);
            form.Close();
        }

        [Fact]
        public void RepaintingPartOfTheGridKeepsTheWeeksLayout()
        {
            login();
            BuilderScheduleGrid grid;
            ScheduleForm form = open((Jobcard)RaldeVikCache.getCache().connect.save(new Jobcard { surname = "Repaint" }), out grid);
            Rectangle whole = Database.field<Rectangle>(grid, "gridBounds");

            // what the grid gets when a closing context menu uncovers part of it
            using (Bitmap bitmap = new Bitmap(grid.Width, grid.Height))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // Clip and paint rectangle cover only a small strip; the assert checks that
                // gridBounds is not recomputed from that strip.
                g.SetClip(new Rectangle(300, 200, 70, 20));
                grid.GetType().GetMethod("OnPaint", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(grid, new object[] { new PaintEventArgs(g, new Rectangle(300, 200, 70, 20)) });
            }
            Assert.Equal(whole, Database.field<Rectangle>(grid, "gridBounds"));
            form.Close();
        }

        [Fact]
        public void NextAndPreviousWeekShowThatWeeksSchedule()
        {
            login();
            Jobcard card = (Jobcard)RaldeVikCache.getCache().connect.save(new Jobcard { surname = "Week" });
            BuilderScheduleGrid grid;
            ScheduleForm form = open(card, out grid);
            DateTime monday = grid.selectedRange;
            // Monday plus eight days is the Tuesday of the next week, outside the week first
            // shown, so the list starts empty.
            Builder_Schedule next = new Builder_Schedule { builder_id = builder.id, order_id = card.id, deleted = "no", name = "next week",
                start_time = monday.AddDays(8).ToString("yyyy-MM-dd") + " 07:00", end_time = monday.AddDays(8).ToString("yyyy-MM-dd") + " 08:00" };
            RaldeVikCache.getCache().connect.save(next);
            form.populate();
            Assert.Empty(Database.field<ArrayList>(grid, "builderScheduleList"));

            // btnNext_Click moves selectedRange forward seven days and reloads the list with that
            // week's entry; btnPrevious_Click reverses both.
            Database.call(form, "btnNext_Click", null, EventArgs.Empty);
            Assert.Equal(monday.AddDays(7), grid.selectedRange);
            Assert.Equal("next week", ((Builder_Schedule)Assert.Single(Database.field<ArrayList>(grid, "builderScheduleList").ToArray())).name);

            Database.call(form, "btnPrevious_Click", null, EventArgs.Empty);
            Assert.Equal(monday, grid.selectedRange);
            Assert.Empty(Database.field<ArrayList>(grid, "builderScheduleList"));
            form.Close();
        }
    }
}
