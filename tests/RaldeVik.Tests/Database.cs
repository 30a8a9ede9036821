using System;
using System.Reflection;
using RaldeVik.Cache;

// WinForms under Mono (libgdiplus, fontconfig) is not safe to drive from several threads at once.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace RaldeVik.Tests
{
    // The README's test command loads db/schema.sql anew before the run; each test adds the rows it needs.
    static class Database
    {
        public static void connect()
        {
            Program.connect();
        }

        // Logs in through the login form, as the program starts.
        public static Login login(string username = "admin", string password = "admin")
        {
            connect();
            Login form = new Login();
            field<System.Windows.Forms.TextBox>(form, "tbUsername").Text = username;
            field<System.Windows.Forms.TextBox>(form, "tbPassword").Text = password;
            call(form, "btnOK_Click", null, EventArgs.Empty);
            return form;
        }

        public static object call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        public static T field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }
    }
}
