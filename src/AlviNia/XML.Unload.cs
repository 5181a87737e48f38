/*
 * Tears down the object's runtime state and offers one save entry point. The public class and its
 * explicit iXML and _XML members all forward to the same virtual methods. UnloadEverything puts
 * each cleanup step in its own try/catch so that one failure does not skip the rest. It resets GC
 * latency, locale and the unhandled-exception handler, unloads and drops pdf, empties the
 * attachments, then collects, waits for finalizers and collects again. Save_XMLDoc always passes
 * the xInvoice version to SaveXML and keeps the first error message it records.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using Microsoft.Win32;
using System.Windows;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace AlviNia
{
    public partial class XML: XML._XML, iXML
    {

        /// <summary>
        /// Virtual, and the interface members call it through this, so an override also applies to
        /// them.
        /// </summary>
        public virtual void UnloadEverything()
        {
            try
            {
                // Allow the GC to perform garbage collection at any time
                System.Runtime.GCSettings.LatencyMode = System.Runtime.GCLatencyMode.Interactive;
            }
            catch (Exception)
            {
            }

            try
            {
                // reset current culture
                RestorLocale();
            }
            catch (Exception)
            {
            }


            try
            {
                // remove unhandled error event handler
                AppDomain.CurrentDomain.UnhandledException -= MyHandler;
            }
            catch (Exception)
            {
            }

            try
            {
                if (pdf != null)
                {
                    // Unloading runs while the reference is still held; the next block only drops
                    // the reference.
                    pdf.UnloadAll();
                }
            }
            catch (Exception)
            {
            }

            try
            {
                if (pdf != null)
                {
                    pdf = null;
                }
            }
            catch (Exception)
            {
            }

            try
            {
                // Resizing to zero leaves an empty array rather than null, so later Count() calls
                // still work.
                if (PDFFileAttachments != null && PDFFileAttachments.Count() > 0)
                {
                    Array.Resize(ref PDFFileAttachments, 0);
                }
            }
            catch (Exception)
            {
            }

            // CleanUp
            try
            {
                // Collect all generations of memory.
                GC.Collect();
            }
            catch (Exception)
            {
            }

            try
            {
                // wait for pending finalizers
                GC.WaitForPendingFinalizers();
            }
            catch (Exception)
            {
            }

            // This second pass can reclaim objects whose finalizers ran during the wait, which the
            // first pass could only queue.
            try
            {
                // Collect all generations of memory.
                GC.Collect();
            }
            catch (Exception)
            {
            }
        }

        #region iXML Members

        void iXML.UnloadEverything()
        {
            this.UnloadEverything();
        }

        void XML._XML.UnloadEverything()
        {
            this.UnloadEverything();
        }

        public virtual bool Save_XMLDoc(string XMLPath, string LicenseKey)
        {
            try
            {
                string FilePath = XMLPath;
                string LicKey = LicenseKey;
                var ver = iXML.ZUGFeRDVersion.xInvoice;
                // SaveXML takes the version by ref, so a local is needed; anything it writes back
                // is ignored.
                return this.SaveXML(FilePath, LicKey, ref ver);
            }
            catch (Exception ex)
            {
                // Null becomes "" so Trim cannot throw, and a non-blank earlier message is never
                // overwritten.
                if (Last_Error == null)
                    Last_Error = "";
                if (Last_Error.Trim() == "")
                    Last_Error = "Save_XMLDoc error: " + ex.Message;
            }

            // Reached only when SaveXML threw; Last_Error tells why.
            return false;
        }

        bool iXML.Save_XMLDoc(string XMLPath, string LicenseKey)
        {
            return this.Save_XMLDoc(XMLPath, LicenseKey);
        }

        bool _XML.Save_XMLDoc(string XMLPath, string LicenseKey)
        {
            return this.Save_XMLDoc(XMLPath, LicenseKey);
        }

        #endregion
    }
}
