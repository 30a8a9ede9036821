// Stand-in for the Microsoft Office interop for Outlook (Microsoft.Office.Interop.Outlook;
// Outlook is a host program not served by any registry here). Written from the callers in
// src/, with only the members the code uses. A mail that is displayed is written as a text
// file into the folder named by the appSettings key "OutlookOutbox" (default "outbox").
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlItemType
    {
        olMailItem = 0
    }

    public class Application
    {
        public object CreateItem(OlItemType ItemType)
        {
            if (ItemType != OlItemType.olMailItem)
                throw new ArgumentException("Only mail items are supported: " + ItemType);
            return new MailItem();
        }
    }

    public class _MailItem
    {
        Attachments attachments = new Attachments();

        public string To { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public string HTMLBody { get; set; }

        public Attachments Attachments
        {
            get { return attachments; }
        }

        // Writes the mail (To, Subject, attachment names, then the body) to a new file in the outbox.
        public void Display(object Modal = null)
        {
            StringBuilder text = new StringBuilder();
            text.Append("To: ").Append(To).AppendLine();
            text.Append("Subject: ").Append(Subject).AppendLine();
            foreach (string name in attachments.names)
                text.Append("Attachment: ").Append(name).AppendLine();
            text.AppendLine();
            text.AppendLine(string.IsNullOrEmpty(HTMLBody) ? Body : HTMLBody);

            string file = OutputFiles.NewFile("OutlookOutbox", "outbox", "mail");
            File.WriteAllText(file, text.ToString(), new UTF8Encoding(false));
        }
    }

    public class MailItem : _MailItem
    {
    }

    public class Attachments
    {
        internal List<string> names = new List<string>();

        public Attachment Add(object Source, object Type = null, object Position = null, object DisplayName = null)
        {
            if (OutputFiles.IsMissing(Source))
                throw new ArgumentException("Source is required");
            names.Add(Source.ToString());
            return new Attachment();
        }
    }

    public class Attachment
    {
    }
}
