/*
 * Stores the chosen archive report name and its inv flag into globalParameters, replacing the pair
 * stored there before.
 */
using System.Windows.Forms;
using Selravio.PDF;
using Dossmatik;
using e = de.welrovo.util.Lang;
using Microsoft.Win32;
using System.Security.Cryptography;
using de.welrovo.util;
using AlviNia;

namespace PDFViewer
{
   partial class Main
   {

        void assignEvent(string tReport, bool inv)
        {
            globalParameters.ArchiveReport = tReport;
            globalParameters.ArchiveReportInv = inv;
        } 
    }
}
