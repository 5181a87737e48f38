/*
 * Builds an Outlook mail item through late-bound COM automation and shows it to the user without
 * sending it. Recipient, subject, body and attachment come from the call's arguments, and any
 * argument left empty falls back to the value stored earlier through the write-only Mail_
 * properties. A running Outlook instance is reused if there is one; otherwise a new one is
 * created. A MAPI logon is made before the item is created. Every automation error is swallowed,
 * so the caller gets no sign of failure.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Win32;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;

namespace CyleNix
{
    public class mail
    {
        /// <summary>
        /// Fields start as "" rather than null so the fallback comparisons in SendOutlookMail see
        /// an unset default as empty.
        /// </summary>
        public mail()
        {
            this.eMailTo = "";
            this.eMailSubject = "";
            this.eMailBody = "";
            this.eMailAttach = "";
        }

        public string Mail_To
        {
            set
            {
                this.eMailTo = value;
            }
        }

        public string Mail_Subject
        {
            set
            {
                this.eMailSubject = value;
            }
        }

        public string Mail_Body
        {
            set
            {
                this.eMailBody = value;
            }
        }

        public string Mail_Attach
        {
            set
            {
                this.eMailAttach = value;
            }
        }

        public void SendOutlookMail(string MailTo = "", string Subject = "", string Body = "", string FilePath = "")
        {
            object mailItem = null;
            object outlookApp = null;
            try
            {
                // A running Outlook instance is reused first. GetActiveObject throws when none is
                // registered, which just leaves outlookApp null.
                outlookApp = RuntimeHelpers.GetObjectValue(Marshal.GetActiveObject("Outlook.Application"));
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            try
            {
                // GetActiveObject failed above, so a new instance is started; if that also fails,
                // the outer catch ends the method silently.
                if (outlookApp == null)
                {
                    outlookApp = RuntimeHelpers.GetObjectValue(Interaction.CreateObject("Outlook.Application", ""));
                }
                if (outlookApp != null)
                {
                    // The MAPI namespace is fetched and Logon is called with no arguments before
                    // the item is created.
                    NewLateBinding.LateCall(RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(outlookApp, null, "GetNamespace", new object[]
                    {
                    "MAPI"
                    }, null, null, null)), null, "Logon", new object[0], null, null, null, true);
                    // The returned item is then filled one field at a time, and each field is set
                    // only when it has a value.
                    mailItem = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(outlookApp, null, "CreateItem", new object[]
                    {
                    0
                    }, null, null, null));
                    // An explicit argument wins; the stored Mail_To value is used only when the
                    // argument is empty.
                    if (Operators.CompareString(MailTo, "", false) == 0)
                    {
                        MailTo = this.eMailTo;
                    }
                    // The recipient is set only if it contains "@", so a value such as "someone"
                    // leaves the To field blank instead of failing.
                    if (Strings.InStr(MailTo, "@", CompareMethod.Binary) > 0)
                    {
                        NewLateBinding.LateSet(mailItem, null, "To", new object[]
                        {
                        MailTo
                        }, null, null);
                    }
                    if (Operators.CompareString(Subject, "", false) == 0)
                    {
                        Subject = this.eMailSubject;
                    }
                    // Subject and body are assigned only when they are non-empty after the
                    // fallback, so the item keeps its own defaults otherwise.
                    if (Operators.CompareString(Subject, "", false) != 0)
                    {
                        NewLateBinding.LateSet(mailItem, null, "Subject", new object[]
                        {
                        Subject
                        }, null, null);
                    }
                    if (Operators.CompareString(Body, "", false) == 0)
                    {
                        Body = this.eMailBody;
                    }
                    if (Operators.CompareString(Body, "", false) != 0)
                    {
                        NewLateBinding.LateSet(mailItem, null, "Body", new object[]
                        {
                        Body
                        }, null, null);
                    }
                    if (Operators.CompareString(FilePath, "", false) == 0)
                    {
                        FilePath = this.eMailAttach;
                    }
                    if (Operators.CompareString(FilePath, "", false) != 0)
                    {
                        // A path to a file that does not exist is skipped silently, and the
                        // message is still shown without the attachment.
                        if (File.Exists(FilePath))
                        {
                            object attachments = NewLateBinding.LateGet(mailItem, null, "Attachments", new object[0], null, null, null);
                            object[] args = new object[]
                            {
                            FilePath
                            };
                            // Marks the path argument as copy-back, so the value Add leaves in
                            // args[0] is copied into FilePath.
                            bool[] copyBack = new bool[]
                            {
                            true
                            };
                            NewLateBinding.LateCall(attachments, null, "Add", args, null, null, copyBack, true);
                            if (copyBack[0])
                            {
                                FilePath = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(args[0]), typeof(string));
                            }
                        }
                    }
                    // The item is displayed, not sent, so the user reviews it and sends it from
                    // Outlook.
                    NewLateBinding.LateCall(mailItem, null, "Display", new object[]
                    {
                    true
                    }, null, null, null, true);
                }
            }
            catch (Exception ex)
            {
                // Errors at any step leave the message partly built or not shown, and the caller
                // is not told.
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        private string eMailTo;

        private string eMailSubject;

        private string eMailBody;

        private string eMailAttach;
    }
}
