/*
 * Drives the outstanding-construction menu handler and the e-mail address report over rows saved
 * through the cache connection, then reads back the newest file each one writes. Rows are saved
 * after connect and before login, and a cut-off one second back lets newest skip files from
 * earlier runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RaldeVik.Cache;
using RaldeVik.Qservice;
using Xunit;

namespace RaldeVik.Tests
{
    [Collection("database")]
    public class ReportMenuTests
    {
        /// <summary>
        /// Takes the latest-written file in folder that matches pattern at or after the cut-off;
        /// Last throws InvalidOperationException when none qualifies, which fails the test.
        /// </summary>
        private static string[] newest(string folder, string pattern, DateTime after)
        {
            string file = Directory.GetFiles(folder, pattern).Where(f => File.GetLastWriteTime(f) >= after).OrderBy(f => File.GetLastWriteTime(f)).Last();
            return File.ReadAllLines(file);
        }

        private static Employee employee(string name)
        {
            Employee e = new Employee { employee_name = name, employee_role = "Builder", deleted = "no" };
            RaldeVikCache.getCache().connect.save(e);
            return e;
        }

        private static Jobcard card(Employee builder, string surname, double construction)
        {
            Jobcard c = new Jobcard { surname = surname, title = "Mr", first_names = "A", construction_allocated_to = builder.id, total_construction = construction, deleted = "no" };
            RaldeVikCache.getCache().connect.save(c);
            return c;
        }

        [Fact]
        public void OutstandingConstructionGroupsUnpaidCardsByEmployee()
        {
            Database.connect();
            Employee first = employee("Builder One"), second = employee("Builder Two");
            Jobcard a = card(first, "Alpha", 100), b = card(first, "Beta", 250), c = card(second, "Gamma", 70);
            Database.login();
            MainWindow window = new MainWindow();
            DateTime before = DateTime.Now.AddSeconds(-1);

            Database.call(window, "outstandingConstructionToolStripMenuItem_Click", null, EventArgs.Empty);

            string[] lines = newest(".", "C:*OutstandingConstruction*OC*.pdf", before);
            int rowA = Array.FindIndex(lines, l => l.StartsWith("JHB" + a.id + "\t"));
            // Card a's row gives its id, builder, salutation and names, its 100 construction, then
            // four zero amounts; b has the same builder and must come next.
            Assert.Equal("JHB" + a.id + "\tBuilder One\tMr, A, Alpha\tR100\tR0\tR0\tR0\tR0", lines[rowA]);
            Assert.StartsWith("JHB" + b.id + "\tBuilder One", lines[rowA + 1]);
            // Builder One's total, the first TOTAL line after b, is 100 + 250 = 350; Builder Two's
            // is Gamma's 70 alone.
            Assert.Equal("TOTAL  DUE:\t350", lines.Skip(rowA + 2).First(l => l.StartsWith("TOTAL")));
            int rowC = Array.FindIndex(lines, l => l.StartsWith("JHB" + c.id + "\t"));
            Assert.StartsWith("JHB" + c.id + "\tBuilder Two\tMr, A, Gamma\tR70", lines[rowC]);
            Assert.Equal("70", lines.Skip(rowC + 1).First(l => l.StartsWith("TOTAL")).Split('\t')[1].TrimStart('R'));
        }

        [Fact]
        public void EmailAddressesListsEachAddressOnce()
        {
            Database.connect();
            foreach (string name in new[] { "Ann", "Ben", "Cat" })
                RaldeVikCache.getCache().connect.save(new Client { name = name, surname = "Mail", email = name == "Cat" ? "cat@example.com" : "same@example.com" });
            Database.login();
            DateTime before = DateTime.Now.AddSeconds(-1);
            string today = DateTime.Today.ToString("yyyyMMdd");

            // Bounds are yyyyMMddHHmmssfff: today with 000000000 is midnight, and with 235959999
            // it is the day's last millisecond.
            new RaldeVik.Reports.EmailAdresses().createReport(today + "000000000", today + "235959999");
            string[] lines = newest("office-output", "*.txt", before);
            Assert.Equal(1, lines.Count(l => l.EndsWith("\tsame@example.com")));
            Assert.Equal(1, lines.Count(l => l.EndsWith("\tcat@example.com")));

            // A 2001 range holds none of these clients, so the file ends at its header line.
            new RaldeVik.Reports.EmailAdresses().createReport("20010101000000000", "20010102235959999");
            lines = newest("office-output", "*.txt", before);
            Assert.StartsWith("SALUTATION\tNAME\tLAST NAME\tEMAIL", lines.Last());
        }
    }
}
