// Stand-in for the Outlook COM host ("Outlook.Application"), which can't be had here. mail.cs
// creates it late-bound through CreateObject, which under Mono finds this class by its ProgId.
// It does what mail.cs asks of Outlook - a MAPI namespace to log on to and a mail item with To,
// Subject, Body, attachments and Display - and records each displayed mail in Application.Displayed
// instead of opening a mail window; nothing is sent.
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Outlook
{
    [ComVisible(true)]
    [ProgId("Outlook.Application")]
    public class Application
    {
        /// <summary>The mails shown so far, newest last.</summary>
        public static readonly List<MailItem> Displayed = new List<MailItem>();

        public NameSpace GetNamespace(string Type)
        {
            return new NameSpace { Type = Type };
        }

        // 0 is olMailItem, the only item kind mail.cs makes
        public MailItem CreateItem(int ItemType)
        {
            return new MailItem();
        }
    }

    public class NameSpace
    {
        public string Type;
        public bool LoggedOn;

        public void Logon()
        {
            LoggedOn = true;
        }
    }

    public class MailItem
    {
        public string To { get; set; } = "";
        public string Subject { get; set; } = "";
        public string Body { get; set; } = "";
        public Attachments Attachments { get; } = new Attachments();
        public bool Modal;

        public void Display(bool Modal)
        {
            this.Modal = Modal;
            lock (Application.Displayed)
                Application.Displayed.Add(this);
        }
    }

    public class Attachments
    {
        public readonly List<string> Files = new List<string>();

        public void Add(object Source)
        {
            Files.Add(System.Convert.ToString(Source));
        }
    }
}
