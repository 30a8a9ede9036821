/*
 * Startup turns on visual styles, then connect puts a new service and MySQL connection into the
 * shared cache before the login dialog shows. The main window runs only if login returns OK.
 */
using System;
using System.Windows.Forms;
using RaldeVik.Cache;

namespace RaldeVik
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            connect();
            if (new Login().ShowDialog() == DialogResult.OK)
                Application.Run(new MainWindow());
        }

        public static void connect()
        {
            RaldeVikCache.getCache().service = new RaldeVik.Qservice.Service();
            RaldeVikCache.getCache().connect = new RaldeVik.MYSQL.MYSQL_connect();
        }
    }
}
