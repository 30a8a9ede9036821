using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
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
            field<TextBox>(form, "tbUsername").Text = username;
            field<TextBox>(form, "tbPassword").Text = password;
            call(form, "btnOK_Click", null, EventArgs.Empty);
            return form;
        }

        // Runs a job that opens modal dialogs, answering them in turn from a timer that ticks in their
        // modal loop; a dialog left without an answer (a message box) is closed, so that no run hangs.
        public static void answering(Action job, params Action<Form>[] answers)
        {
            // The WinForms timer ticks on the UI thread inside each modal loop, so answers run
            // where the dialog lives.
            Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
            List<Form> seen = new List<Form>();
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !seen.Contains(f)).ToList())
                {
                    // Marked as seen before answering, so a dialog that stays open across ticks is
                    // answered only once.
                    seen.Add(form);
                    if (queue.Count > 0)
                        queue.Dequeue()(form);
                    else
                        form.Close();
                }
            };
            timer.Start();
            try { job(); }
            finally { timer.Dispose(); }
            // Fails the test if any supplied answer never found a dialog.
            Xunit.Assert.Empty(queue);
        }

        // Answers an admin password dialog.
        public static Action<Form> password(string text)
        {
            return form =>
            {
                field<TextBox>(form, "tbPassword").Text = text;
                call(form, "btnOK_Click", null, EventArgs.Empty);
            };
        }

        public static object call(object target, string method, params object[] args)
        {
            // A name shared by overloads throws AmbiguousMatchException. A missing name throws
            // NullReferenceException.
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        public static void set(object target, string name, object value)
        {
            target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
        }

        public static T field<T>(object target, string name)
        {
            // Private fields declared only in a base class are not found.
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }
    }
}
