// Stand-in for the Microsoft Office interop (Microsoft.Office.Core, the library shared by
// Excel and Outlook, host programs not served by any registry here). Written from the
// callers in src/, with only the members the code uses.
using System;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;

namespace Microsoft.Office.Core
{
    public enum MsoTriState
    {
        msoTrue = -1,
        msoFalse = 0,
        msoCTrue = 1
    }

    // Where the stand-ins write what Excel and Outlook would show.
    internal static class OutputFiles
    {
        static int counter;

        // The folder named by an appSettings key of the host program, or the fallback
        // (both relative to the current directory), created when missing.
        internal static string Folder(string key, string fallback)
        {
            string folder = ConfigurationManager.AppSettings[key];
            if (string.IsNullOrEmpty(folder))
                folder = fallback;
            folder = Path.Combine(Directory.GetCurrentDirectory(), folder);
            Directory.CreateDirectory(folder);
            return folder;
        }

        // A new file name in that folder: prefix-yyyyMMddHHmmssfff-counter.txt
        internal static string NewFile(string key, string fallback, string prefix)
        {
            int n = Interlocked.Increment(ref counter);
            string name = prefix + "-" + DateTime.Now.ToString("yyyyMMddHHmmssfff", CultureInfo.InvariantCulture) + "-" + n + ".txt";
            return Path.Combine(Folder(key, fallback), name);
        }

        // Type.Missing / Missing.Value stand for an argument left out.
        internal static bool IsMissing(object value)
        {
            return value == null || value is Missing;
        }
    }
}
