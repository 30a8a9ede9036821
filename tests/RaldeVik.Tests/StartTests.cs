/*
 * Tests for login and two pricing helpers. Login tests go through Database.login and then read the
 * shared RaldeVikCache; the "database" collection keeps xUnit from running these tests in parallel
 * with others in that collection. The VAT and price tests call the wrapper directly, with no
 * database involved.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using RaldeVik.Cache;
using RaldeVik.Qservice;
using Xunit;

namespace RaldeVik.Tests
{
    [Collection("database")]
    public class StartTests
    {
        [Fact]
        public void LoginLoadsTheCacheFromTheDatabase()
        {
            Login form = Database.login("admin", "admin");

            Assert.Equal(DialogResult.OK, form.DialogResult);
            // The cache is read only after a successful login, because it is expected to be filled
            // by then.
            RaldeVikCache cache = RaldeVikCache.getCache();
            Assert.Equal("Admin User", cache.employee.employee_name);
            Assert.DoesNotContain("admin", cache.employee.password);    // kept as a salted hash
            Assert.Equal("JHB", cache.RaldeVikWrapper.glob.region);
            Assert.Equal(40, cache.RaldeVikWrapper.profit.residential_percent_zero);
            Assert.True(cache.RaldeVikWrapper.Employees.ContainsKey(cache.employee.id));
            // Assert.Single expects exactly one Extra/EXT supplier row, so a duplicate row fails
            // the test as well as a missing one.
            Assert.Single(cache.connect.retrieveAll(new Supplier(), "WHERE supplier_name = 'Extra' AND supplier_code = 'EXT'"));
            // Building and disposing MainWindow checks only that its constructor does not throw
            // with the loaded cache.
            new MainWindow().Dispose();
        }

        [Theory]
        [InlineData("admin", "wrong")]
        [InlineData("admin", "")]
        public void LoginRefusesAWrongOrEmptyPair(string username, string password)
        {
            Login form = Database.login(username, password);

            Assert.NotEqual(DialogResult.OK, form.DialogResult);
            // A refused login is expected to leave a non-empty message in lblMessage.
            Assert.NotEqual("", Database.field<Label>(form, "lblMessage").Text);
        }

        [Fact]
        public void VatIs15AfterTheChangeAnd14Before()
        {
            // GetUninitializedObject skips the constructor, so returnVAT must work on a wrapper
            // whose fields are all default.
            RaldeVikWrapper wrapper = (RaldeVikWrapper)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(RaldeVikWrapper));
            // The same 2018 date gives 14 for id 1000 but 15 for id 0, so a nonzero id is expected
            // to override the date.
            Assert.Equal(15, wrapper.returnVAT(new Jobcard { id = 1074 }));
            Assert.Equal(14, wrapper.returnVAT(new Jobcard { id = 1000, date_created = "2018-05-01 10:00:00" }));
            Assert.Equal(15, wrapper.returnVAT(new Jobcard { id = 0, date_created = "2018-05-01 10:00:00" }));
            Assert.Equal(14, wrapper.returnVAT(new Jobcard { id = 0, date_created = "2017-05-01 10:00:00" }));
        }

        [Fact]
        public void PriceInRandsRoundsUpToTheCent()
        {
            // The invariant culture fixes the separators, so 1234.5 is expected as "1,234.50".
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            RaldeVikWrapper wrapper = (RaldeVikWrapper)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(RaldeVikWrapper));
            Assert.Equal("12.35", wrapper.returnPriceInRands("12.341"));
            Assert.Equal("12.34", wrapper.returnPriceInRands("12.3404"));
            Assert.Equal("1,234.50", wrapper.returnPriceInRands("1234.5"));
            // Unparsable input like "abc" is expected to give "0" rather than throw.
            Assert.Equal("0", wrapper.returnPriceInRands("abc"));
        }
    }
}
