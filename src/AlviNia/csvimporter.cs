/*
 * Reads up to seven delimited text sections (seller, buyer, deliver-to, deliver-from, items,
 * totals and allowances) from files and answers lookups of single values by column name. Each Load
 * method reads a whole file with ImportEncoding and hands the text to its Prepare method, which
 * splits it into lines, HTML-decodes each line it uses and splits that line into fields with
 * SplitCsvLine and SeperationChar. The first line becomes a map from trimmed lower-case header to
 * column index. Seller, buyer, deliver-to, deliver-from and totals keep only the second line as
 * their one record, while items and allowances keep every later line keyed by its line index. The
 * get_ and set_ methods and the LineItem indexer resolve names through these maps, so a Prepare
 * method must run before them, and every value read passes through replaceCRLFrevert. Nearly every
 * step sits in its own try block with an empty catch, so bad input leaves fields empty or
 * unchanged instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using AlviNia;

namespace AlviNia
{
    partial class csvimporter
    {
        /// <summary>
        /// Each path field is set by its Load method only after the file exists and its text is
        /// non-empty, so it holds the last path that actually produced text for that section.
        /// </summary>
        private string BuyerPath = "";
        private string SellerPath = "";
        private string ItemsPath = "";
        private string totalsPath = "";
        private string AllowancesPath = "";
        private string delivertopath = "";
        private string deliverfrompath = "";

        /// <summary>
        /// Every single-record section uses four fields: the raw text, the split header line, a map
        /// from trimmed lower-case header to column index, and the split values of the second line.
        /// </summary>
        private string deliverto = "";
        private string[] delivertoHeader = new string[] { };
        private Dictionary<string, int> delivertoMapping = new Dictionary<string, int>();
        private string[] delivertoData = new string[] { };
        private string deliverfrom = "";
        private string[] deliverfromHeader = new string[] { };
        private Dictionary<string, int> deliverfromMapping = new Dictionary<string, int>();
        private string[] deliverfromData = new string[] { };
        private string Buyer = "";
        private string[] BuyerHeader = new string[] { };
        private Dictionary<string, int> BuyerMapping = new Dictionary<string, int>();
        private string[] BuyerData = new string[] { };

        private string Seller = "";
        private string[] SellerHeader = new string[] { };
        private Dictionary<string, int> SellerMapping = new Dictionary<string, int>();
        private string[] SellerData = new string[] { };
        /// <summary>
        /// Items and allowances keep their rows in a dictionary keyed by the row's index in the
        /// split text, so the header is index 0, the first data row is key 1, and skipped lines
        /// leave gaps in the keys.
        /// </summary>
        private string Items = "";
        private Dictionary<string, int> ItemsMapping = new Dictionary<string, int>();
        private string[] ItemsHeader = new string[] { };
        private Dictionary<int, string[]> ItemsData = new Dictionary<int, string[]>();
        private string Allowances = "";
        private Dictionary<string, int> AllowancesMapping = new Dictionary<string, int>();
        private string[] AllowancesHeader = new string[] { };
        private Dictionary<int, string[]> AllowancesData = new Dictionary<int, string[]>();
        /// <summary>
        /// Totals is a single-record section like Buyer; its values can also be overwritten in
        /// memory through set_TotalsItem.
        /// </summary>
        private string Totals = "";
        private Dictionary<string, int> TotalsMapping = new Dictionary<string, int>();
        private string[] TotalsHeader = new string[] { };
        private string[] TotalsData = new string[] { };
        /// <summary>
        /// Only the parameterised constructor changes these two, so an instance built with the
        /// empty constructor reads files with Encoding.Default and splits fields on commas.
        /// </summary>
        private char SeperationChar = ',';
        private Encoding ImportEncoding = Encoding.Default;

        /// <summary>
        /// Leaves every section empty; the Load or Prepare methods can fill the sections afterward,
        /// one at a time.
        /// </summary>
        public csvimporter()
        {
        }

        /// <summary>
        /// Sets the encoding and separator first, because every Load call below reads and splits
        /// with them, then loads seller, buyer, deliver-to, deliver-from, items, totals and
        /// allowances in that order. Each step has its own try block, so a missing or failing file
        /// leaves only that section empty. The five paths passed by ref get a null replaced by an
        /// empty string, and that change is written back to the caller's variables.
        /// </summary>
        public csvimporter(
            ref string _SellerPath,
            ref string _BuyerPath,
            ref string _ItemsPath,
            ref string _TotalsPath,
            ref string _AllowancesPath,
            string _SeparationCharacter = ",",
            string ImportCharacterSet = "",
            string _delivertoPath = "",
            string _deliverfromPath = "")
        {
            try
            {
                // A null or blank character set name falls back to utf8, so this constructor reads
                // UTF-8 by default, unlike the field default that the empty constructor keeps.
                if (ImportCharacterSet == null)
                {
                    ImportCharacterSet = "";
                }
                if (ImportCharacterSet.Trim() == "")
                {
                    ImportCharacterSet = "utf8";
                }
                // Matching ignores case and surrounding spaces: " UTF8 " becomes "utf8" and
                // selects Encoding.UTF8.
                ImportCharacterSet = ImportCharacterSet.Trim().ToLower();
                switch (ImportCharacterSet)
                {
                    case "unicode":
                        {
                            ImportEncoding = Encoding.Unicode;
                            break;
                        }
                    case "default":
                    case "ansi":
                        {
                            ImportEncoding = Encoding.Default;
                            break;
                        }
                    case "ascii":
                    case "asc":
                        {
                            ImportEncoding = Encoding.ASCII;
                            break;
                        }
                    case "utf":
                    case "utf8":
                        {
                            ImportEncoding = Encoding.UTF8;
                            break;
                        }
                    case "utf7":
                        {
                            ImportEncoding = Encoding.UTF7;
                            break;
                        }
                    case "utf32":
                        {
                            ImportEncoding = Encoding.UTF32;
                            break;
                        }
                    // Any name not in the list, such as "latin1", selects Encoding.Default instead
                    // of failing.
                    default:
                        {
                            ImportEncoding = Encoding.Default;
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
            }
            try
            {
                // The separator text is trimmed before use, so a separator made only of
                // whitespace, such as a tab, becomes empty and the comma default stays.
                if (_SeparationCharacter == null)
                {
                    _SeparationCharacter = "";
                }
                _SeparationCharacter = _SeparationCharacter.Trim();
                if (_SeparationCharacter != "")
                {
                    // Conversions.ToChar takes the first character of the string, so ";" gives ';'
                    // and any further characters are ignored.
                    SeperationChar = Microsoft.VisualBasic.CompilerServices.Conversions.ToChar(_SeparationCharacter);
                }
            }
            catch (Exception ex)
            {
            }
            // A null or empty path skips loading that section; the Load method itself still checks
            // that the file exists.
            try
            {
                if (_SellerPath == null)
                {
                    _SellerPath = "";
                }
                if (_SellerPath != "")
                {
                    LoadSeller(ref _SellerPath);
                }
            }
            catch (Exception ex)
            {
            }
            try
            {
                if (_BuyerPath == null)
                {
                    _BuyerPath = "";
                }
                if (_BuyerPath != "")
                {
                    LoadBuyer(ref _BuyerPath);
                }
            }
            catch (Exception ex)
            {
            }
            // The two delivery paths are not passed by ref, so replacing a null with an empty
            // string here stays local to the constructor.
            try
            {
                if (_delivertoPath == null)
                {
                    _delivertoPath = "";
                }
                if (_delivertoPath != "")
                {
                    Loaddeliverto(ref _delivertoPath);
                }
            }
            catch (Exception ex)
            {
            }
            try
            {
                if (_deliverfromPath == null)
                {
                    _deliverfromPath = "";
                }
                if (_deliverfromPath != "")
                {
                    Loaddeliverfrom(ref _deliverfromPath);
                }
            }
            catch (Exception ex)
            {
            }
            try
            {
                if (_ItemsPath == null)
                {
                    _ItemsPath = "";
                }
                if (_ItemsPath != "")
                {
                    LoadItems(ref _ItemsPath);
                }
            }
            catch (Exception ex)
            {
            }
            try
            {
                if (_TotalsPath == null)
                {
                    _TotalsPath = "";
                }
                if (_TotalsPath != "")
                {
                    LoadTotals(ref _TotalsPath);
                }
            }
            catch (Exception ex)
            {
            }
            try
            {
                if (_AllowancesPath == null)
                {
                    _AllowancesPath = "";
                }
                if (_AllowancesPath != "")
                {
                    LoadAllowances(ref _AllowancesPath);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Reads the file only when the path is non-empty, contains a backslash and exists, so a
        /// bare file name without a directory part is ignored without any error. The whole file is
        /// read with ImportEncoding; an empty file leaves totalsPath and the parsed totals
        /// untouched, and any read error is swallowed.
        /// </summary>
        public void LoadTotals(ref string TPath)
        {
            try
            {
                if (TPath != null && TPath != "" && TPath.Contains("\\") && System.IO.File.Exists(TPath))
                {
                    Totals = File.ReadAllText(TPath, ImportEncoding);
                    if (Totals != null && Totals != "")
                    {
                        totalsPath = TPath;
                        PrepareTotals(ref Totals);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Same checks as LoadTotals; the file text is stored in Allowances and then handed to
        /// PrepareAllowances.
        /// </summary>
        public void LoadAllowances(ref string IPath)
        {
            try
            {
                if (IPath != null && IPath != "" && IPath.Contains("\\") && System.IO.File.Exists(IPath))
                {
                    Allowances = File.ReadAllText(IPath, ImportEncoding);
                    if (Allowances != null && Allowances != "")
                    {
                        AllowancesPath = IPath;
                        PrepareAllowances(ref Allowances);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Builds AllowancesMapping from the first line and stores every later line that splits
        /// into at least one field in AllowancesData under its line index.
        /// </summary>
        public void PrepareAllowances([Optional, DefaultParameterValue("")] ref string _Items)
        {
            string[] linien = new string[]
            {
            };
            string[] cols = new string[]
            {
            };

            // Both collections are replaced before parsing, so rows from an earlier call never mix
            // with new ones and a failed parse leaves them empty.
            AllowancesMapping = new Dictionary<string, int>();
            AllowancesData = new Dictionary<int, string[]>();
            try
            {
                if (_Items != null && _Items.Trim() != "")
                {
                    Items = _Items;
                }
            }
            catch (Exception ex)
            {
            }
            try
            {
                if (Items != null && Items.Trim() != "")
                {
                    // Only one break style is used, chosen by precedence: Environment.NewLine if
                    // present, else a bare \r, else a bare \n; lines ending in another style stay
                    // joined to their neighbours. A text without any break leaves linien empty, so
                    // the indexing below throws, is caught, and nothing is stored.
                    if (Items.Contains(Environment.NewLine))
                    {
                        linien = Microsoft.VisualBasic.Strings.Split(Items, Environment.NewLine);
                    }
                    else if (Items.Contains("\r"))
                    {
                        linien = Microsoft.VisualBasic.Strings.Split(Items, "\r");
                    }
                    else if (Items.Contains("\n"))
                    {
                        linien = Microsoft.VisualBasic.Strings.Split(Items, "\n");
                    }
                }
            }
            catch (Exception ex)
            {
            }
            try
            {
                if (linien != null && linien[0] != null)
                {
                    // Entities are decoded before the line is split, so an encoded separator or an
                    // encoded quote such as &quot; takes part in the splitting.
                    linien[0] = System.Web.HttpUtility.HtmlDecode(linien[0]);
                    AllowancesHeader = SplitCsvLine(linien[0], SeperationChar);
                    if (AllowancesHeader != null && AllowancesHeader.Length > 0)
                    {
                        int loopTo = AllowancesHeader.Length - 1;
                        for (int j = 0; j <= loopTo; j++)
                        {
                            string headerj = AllowancesHeader[j].Trim().ToLower();
                            try
                            {
                                if (headerj != "")
                                {
                                    // Empty header cells get no entry, so their column cannot be
                                    // looked up. A duplicate header makes Add throw; the
                                    // per-column catch keeps the first column's index and goes on
                                    // with the next header.
                                    AllowancesMapping.Add(AllowancesHeader[j].Trim().ToLower(), j);
                                }
                            }
                            catch (Exception ex)
                            {
                            }
                        }
                    }
                    if (linien[1].Trim() != "")
                    {
                        int loopTo1 = linien.Length - 1;
                        for (int i = 1; i <= loopTo1; i++)
                        {
                            linien[i] = System.Web.HttpUtility.HtmlDecode(linien[i]);
                            cols = SplitCsvLine(linien[i], SeperationChar);
                            // An empty line yields an empty array from SplitCsvLine and is not
                            // stored, which leaves a gap in the keys.
                            if (cols != null && cols.Length > 0)
                            {
                                try
                                {
                                    AllowancesData.Add(i, cols);
                                }
                                catch (Exception ex)
                                {
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Same checks as LoadTotals; the file text is stored in Items and parsed by PrepareItems.
        /// </summary>
        public void LoadItems(ref string IPath)
        {
            try
            {
                if (IPath != null && IPath != "" && IPath.Contains("\\") && System.IO.File.Exists(IPath))
                {
                    Items = File.ReadAllText(IPath, ImportEncoding);
                    if (Items != null && Items != "")
                    {
                        ItemsPath = IPath;
                        PrepareItems(ref Items);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Same checks as LoadTotals; the file text is stored in deliverto and parsed by
        /// PrepareDeliverto.
        /// </summary>
        public void Loaddeliverto(ref string BPath)
        {
            try
            {
                if (BPath != null && BPath != "" && BPath.Contains("\\") && System.IO.File.Exists(BPath))
                {
                    deliverto = File.ReadAllText(BPath, ImportEncoding);
                    if (deliverto != null && deliverto != "")
                    {
                        delivertopath = BPath;
                        PrepareDeliverto(ref deliverto);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Parses deliver-to text as one header line and one record line; lines after the second
        /// are ignored. Only delivertoMapping is reset here, so delivertoHeader and delivertoData
        /// keep their earlier values when the new header or record line is blank.
        /// </summary>
        public void PrepareDeliverto([Optional, DefaultParameterValue("")] ref string _Deliverto)
        {
            string[] linien = new string[]
            {
            };

            delivertoMapping = new Dictionary<string, int>();
            try
            {
                // A blank argument re-parses the deliverto text already stored in the field.
                if (_Deliverto != null && _Deliverto.Trim() != "")
                {
                    deliverto = _Deliverto;
                }
            }
            catch (Exception ex)
            {
            }

            try
            {
                if (deliverto != null && deliverto.Trim() != "")
                {
                    if (deliverto.Contains(Environment.NewLine))
                    {
                        linien = Microsoft.VisualBasic.Strings.Split(deliverto, Environment.NewLine);
                    }
                    else if (deliverto.Contains("\r"))
                    {
                        linien = Microsoft.VisualBasic.Strings.Split(deliverto, "\r");
                    }
                    else if (deliverto.Contains("\n"))
                    {
                        linien = Microsoft.VisualBasic.Strings.Split(deliverto, "\n");
                    }
                }
            }
            catch (Exception ex)
            {
            }
            try
            {
                if (linien != null && linien[0] != null)
                {
                    // A blank header line leaves the mapping empty, but the record line below is
                    // still parsed.
                    if (linien[0].Trim() != "")
                    {
                        linien[0] = System.Web.HttpUtility.HtmlDecode(linien[0]);
                        delivertoHeader = SplitCsvLine(linien[0], SeperationChar);
                        if (delivertoHeader != null && delivertoHeader.Length > 0)
                        {
                            int loopTo = delivertoHeader.Length - 1;
                            for (int j = 0; j <= loopTo; j++)
                            {
                                string headerj = delivertoHeader[j].Trim().ToLower();
                                try
                                {
                                    if (headerj != "")
                                    {
                                        // A duplicate header throws on Add; the catch keeps the
                                        // first column's index.
                                        delivertoMapping.Add(delivertoHeader[j].Trim().ToLower(), j);
                                    }
                                }
                                catch (Exception ex)
                                {
                                }
                            }
                        }
                    }
                    if (linien[1].Trim() != "")
                    {
                        linien[1] = System.Web.HttpUtility.HtmlDecode(linien[1]);
                        // Only the second line is kept as the record; any further lines are
                        // ignored.
                        delivertoData = SplitCsvLine(linien[1], SeperationChar);
                    }
                }
            }
            catch (Exception ex)
            {
                // The message is read and discarded; parsing simply stops at the failing step.
                ex.Message.ToString().Trim();
            }
        }

        /// <summary>
        /// Same checks as LoadTotals; the file text is stored in deliverfrom and parsed by
        /// PrepareDeliverfrom.
        /// </summary>
        public void Loaddeliverfrom(ref string BPath)
        {
            try
            {
                if (BPath != null && BPath != "" && BPath.Contains("\\") && System.IO.File.Exists(BPath))
                {
                    deliverfrom = File.ReadAllText(BPath, ImportEncoding);
                    if (deliverfrom != null && deliverfrom != "")
                    {
                        deliverfrompath = BPath;
                        PrepareDeliverfrom(ref deliverfrom);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Works like PrepareDeliverto on the deliver-from fields: one header line mapped to column
        /// indexes and one record line, with only the mapping reset before parsing.
        /// </summary>
        public void PrepareDeliverfrom([Optional, DefaultParameterValue("")] ref string _Deliverfrom)
        {
            string[] linien = new string[]
            {
            };

            deliverfromMapping = new Dictionary<string, int>();
            try
            {
                if (_Deliverfrom != null && _Deliverfrom.Trim() != "")
                {
                    deliverfrom = _Deliverfrom;
                }
            }
            catch (Exception ex)
            {
            }

            try
            {
                if (deliverfrom != null && deliverfrom.Trim() != "")
                {
                    if (deliverfrom.Contains(Environment.NewLine))
                    {
                        linien = Microsoft.VisualBasic.Strings.Split(deliverfrom, Environment.NewLine);
                    }
                    else if (deliverfrom.Contains("\r"))
                    {
                        linien = Microsoft.VisualBasic.Strings.Split(deliverfrom, "\r");
                    }
                    else if (deliverfrom.Contains("\n"))
                    {
                        linien = Microsoft.VisualBasic.Strings.Split(deliverfrom, "\n");
                    }
                }
            }
            catch (Exception ex)
            {
            }
            try
            {
                if (linien != null && linien[0] != null)
                {
                    if (linien[0].Trim() != "")
                    {
                        linien[0] = System.Web.HttpUtility.HtmlDecode(linien[0]);
                        deliverfromHeader = SplitCsvLine(linien[0], SeperationChar);
                        if (deliverfromHeader != null && deliverfromHeader.Length > 0)
                        {
                            int loopTo = deliverfromHeader.Length - 1;
                            for (int j = 0; j <= loopTo; j++)
                            {
                                string headerj = deliverfromHeader[j].Trim().ToLower();
                                try
                                {
                                    if (headerj != "")
                                    {
                                        deliverfromMapping.Add(deliverfromHeader[j].Trim().ToLower(), j);
                                    }
                                }
                                catch (Exception ex)
                                {
                                }
                            }
                        }
                    }
                    if (linien[1].Trim() != "")
                    {
                        linien[1] = System.Web.HttpUtility.HtmlDecode(linien[1]);
                        deliverfromData = SplitCsvLine(linien[1], SeperationChar);
                    }
                }
            }
            catch (Exception ex)
            {
                ex.Message.ToString().Trim();
            }
        }

        /// <summary>
        /// Same checks as LoadTotals; the file text is stored in Buyer and parsed by PrepareBuyer.
        /// </summary>
        public void LoadBuyer(ref string BPath)
        {
            try
            {
                if (BPath != null && BPath != "" && BPath.Contains("\\") && System.IO.File.Exists(BPath))
                {
                    Buyer = File.ReadAllText(BPath, ImportEncoding);
                    if (Buyer != null && Buyer != "")
                    {
                        BuyerPath = BPath;
                        PrepareBuyer(ref Buyer);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Same checks as LoadTotals; the file text is stored in Seller and parsed by
        /// PrepareSeller.
        /// </summary>
        public void LoadSeller(ref string SPath)
        {
            try
            {
                if (SPath != null && SPath != "" && SPath.Contains("\\") && System.IO.File.Exists(SPath))
                {
                    Seller = File.ReadAllText(SPath, ImportEncoding);
                    if (Seller != null && Seller != "")
                    {
                        SellerPath = SPath;
                        PrepareSeller(ref Seller);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Parses totals as one header line and one record line. The header line is not checked for
        /// blank, and the header loop has no per-column try, so a duplicate header throws out of
        /// the loop; the outer catch then skips the remaining headers and the record line, leaving
        /// TotalsData as it was.
        /// </summary>
        public void PrepareTotals([Optional, DefaultParameterValue("")] ref string _Totals)
        {
            string[] Linien = new string[]
            {
            };

            // Only the mapping is reset; TotalsHeader and TotalsData keep earlier values until
            // they are replaced below.
            TotalsMapping = new Dictionary<string, int>();
            try
            {
                if (_Totals != null && _Totals.Trim() != "")
                {
                    Totals = _Totals;
                }
            }
            catch (Exception ex)
            {
            }
            try
            {
                if (Totals != null && Totals.Trim() != "")
                {
                    if (Totals.Contains(Environment.NewLine))
                    {
                        Linien = Microsoft.VisualBasic.Strings.Split(Totals, Environment.NewLine);
                    }
                    else if (Totals.Contains("\r"))
                    {
                        Linien = Microsoft.VisualBasic.Strings.Split(Totals, "\r");
                    }
                    else if (Totals.Contains("\n"))
                    {
                        Linien = Microsoft.VisualBasic.Strings.Split(Totals, "\n");
                    }
                }
            }
            catch (Exception ex)
            {
            }
            try
            {
                if (Linien != null)
                {

                    if (Linien[0] != null)
                    {
                        Linien[0] = System.Web.HttpUtility.HtmlDecode(Linien[0]);
                        TotalsHeader = SplitCsvLine(Linien[0], SeperationChar);
                        if (TotalsHeader != null && TotalsHeader.Length > 0)
                        {
                            int loopTo = TotalsHeader.Length - 1;
                            for (int j = 0; j <= loopTo; j++)
                            {
                                if (TotalsHeader[j].Trim().ToLower() != "")
                                {
                                    TotalsMapping.Add(TotalsHeader[j].Trim().ToLower(), j);
                                }
                            }
                        }
                    }
                    // linien[1] exists here whenever splitting happened, since a split on a
                    // present break gives at least two elements.
                    if (Linien[1].Trim() != "")
                    {
                        Linien[1] = System.Web.HttpUtility.HtmlDecode(Linien[1]);
                        TotalsData = SplitCsvLine(Linien[1], SeperationChar);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }


        /// <summary>
        /// Splits one line into fields with TextFieldParser, which handles quoted fields and
        /// doubled quotes, and reads only the first record. If the parser throws, for example on an
        /// unclosed quote, it falls back to a plain split on the separator. Both paths pass the
        /// fields through CleanQuotesArray.
        /// </summary>
        public string[] SplitCsvLine(string line, char seperationChar = ',')
        {
            try
            {
                // Example with ',' as separator: a,"b,c",d gives the three fields a, b,c and d,
                // because the comma inside quotes does not split.
                using (var reader = new Microsoft.VisualBasic.FileIO.TextFieldParser(new StringReader(line)))
                {
                    reader.SetDelimiters(new string[] { seperationChar.ToString() });
                    reader.HasFieldsEnclosedInQuotes = true;

                    if (!reader.EndOfData)
                    {
                        string[] fields = reader.ReadFields();
                        // Cleaning after the parser strips one more layer of quotes: the field
                        // """x""" comes out of the parser as "x" and leaves here as x.
                        fields = CleanQuotesArray(fields);
                        return fields;
                    }
                    else
                    {
                        // An empty line has no data and gives an empty array; the Prepare methods
                        // treat that as no row.
                        return new string[] { };
                    }
                }
            }
            catch (Exception ex)
            {
                // Example: a,"b fails in the parser, and the plain split gives a and "b;
                // CleanQuotes keeps "b unchanged because it does not also end with a quote.
                try
                {
                    string[] fields = line.Split(new char[] { seperationChar });
                    fields = CleanQuotesArray(fields);
                    return fields;
                }
                catch (Exception ex1)
                {
                    // A null line makes both the StringReader and the plain split throw, so it
                    // ends here as an empty array.
                    return new string[] { };
                }
            }
        }



        /// <summary>
        /// Same parsing as PrepareAllowances, but blank lines are skipped before decoding, so each
        /// ItemsData key is the row's index in the split text and blank lines leave gaps.
        /// </summary>
        public void PrepareItems([Optional, DefaultParameterValue("")] ref string _Items)
        {
            string[] Linien = new string[]
            {
            };
            string[] cols = new string[]
            {
            };

            ItemsMapping = new Dictionary<string, int>();
            ItemsData = new Dictionary<int, string[]>();
            try
            {
                // A blank argument re-parses the text already held in Items.
                if (_Items != null && _Items.Trim() != "")
                {
                    Items = _Items;
                }
            }
            catch (Exception ex)
            {
            }
            try
            {
                if (Items != null && Items.Trim() != "")
                {
                    if (Items.Contains(Environment.NewLine))
                    {
                        Linien = Microsoft.VisualBasic.Strings.Split(Items, Environment.NewLine);
                    }
                    else if (Items.Contains("\r"))
                    {
                        Linien = Microsoft.VisualBasic.Strings.Split(Items, "\r");
                    }
                    else if (Items.Contains("\n"))
                    {
                        Linien = Microsoft.VisualBasic.Strings.Split(Items, "\n");
                    }
                }
            }
            catch (Exception ex)
            {
            }
            try
            {
                if (Linien != null && Linien[0] != null)
                {
                    Linien[0] = System.Web.HttpUtility.HtmlDecode(Linien[0]);
                    ItemsHeader = SplitCsvLine(Linien[0], SeperationChar);
                    if (ItemsHeader != null && ItemsHeader.Length > 0)
                    {
                        int loopTo = ItemsHeader.Length - 1;
                        for (int j = 0; j <= loopTo; j++)
                        {
                            string headerj = ItemsHeader[j].Trim().ToLower();
                            try
                            {
                                if (headerj != "")
                                {
                                    // A duplicate header throws on Add; the catch keeps the first
                                    // column's index.
                                    ItemsMapping.Add(ItemsHeader[j].Trim().ToLower(), j);
                                }
                            }
                            catch (Exception ex)
                            {
                            }
                        }
                    }
                    if (Linien[1].Trim() != "")
                    {
                        int loopTo1 = Linien.Length - 1;
                        for (int i = 1; i <= loopTo1; i++)
                        {
                            if (Linien[i].Trim() != "")
                            {
                                Linien[i] = System.Web.HttpUtility.HtmlDecode(Linien[i]);
                                cols = SplitCsvLine(Linien[i], SeperationChar);
                                if (cols != null && cols.Length > 0)
                                {
                                    try
                                    {
                                        ItemsData.Add(i, cols);
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Counts stored rows, not the highest key; with gaps from skipped lines, rows can have
        /// keys above this count.
        /// </summary>
        public int LineItemCount
        {
            get
            {
                int a = 0;
                if (ItemsData != null && ItemsData.Count > 0)
                {
                    a = ItemsData.Count;
                }

                return a;
            }
        }

        /// <summary>
        /// Counts stored allowance rows; as with items, keys can run above this count when lines
        /// were skipped.
        /// </summary>
        public int AllowanceItemCount
        {
            get
            {
                int a = 0;
                if (AllowancesData != null && AllowancesData.Count > 0)
                {
                    a = AllowancesData.Count;
                }

                return a;
            }
        }

        /// <summary>
        /// Returns the trimmed value in column ItemName of items row Line, or an empty string when
        /// the row, the header or the cell is missing. Line is the row's index in the split text,
        /// so the first data row is 1. Example with ';' as separator: header Id;Name and row 1
        /// 7;Box map "name" to 1, so this[" NAME ", 1] returns Box. The attribute names the indexer
        /// LineItem for languages that use named indexed properties.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("LineItem")]
        public string this[string ItemName, int Line]
        {
            get
            {
                string value_result = "";
                int ItemIndex = -1;
                if (ItemName == null)
                {
                    ItemName = "";
                }

                ItemName = ItemName.Trim().ToLower();
                // Both keys must exist; an unknown name or line gives an empty string without
                // throwing.
                if (ItemsData.ContainsKey(Line) == true && ItemsMapping.ContainsKey(ItemName) == true)
                {
                    ItemIndex = ItemsMapping[ItemName];
                    if (ItemIndex > -1)
                    {
                        string cValue = "";
                        try
                        {
                            // A row shorter than the header throws here, and the catch leaves the
                            // result empty.
                            cValue = ItemsData[Line][ItemIndex];
                            if (cValue == null)
                            {
                                cValue = "";
                            }

                            cValue = cValue.Trim();
                            value_result = cValue;
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }


                return replaceCRLFrevert(value_result);
            }
        }

        /// <summary>
        /// Same lookup as the LineItem indexer, applied to allowance rows: name matched trimmed and
        /// lower-case, Line counted from the header at 0, empty string for anything missing.
        /// </summary>
        public string get_AllowanceItem(string ItemName, int Line)
        {
            string value_result = "";
            int ItemIndex = -1;
            if (ItemName == null)
            {
                ItemName = "";
            }

            ItemName = ItemName.Trim().ToLower();
            if (AllowancesData.ContainsKey(Line) == true && AllowancesMapping.ContainsKey(ItemName) == true)
            {
                ItemIndex = AllowancesMapping[ItemName];
                if (ItemIndex > -1)
                {
                    string cValue = "";
                    try
                    {
                        cValue = AllowancesData[Line][ItemIndex];
                        if (cValue == null)
                        {
                            cValue = "";
                        }

                        cValue = cValue.Trim();
                        value_result = cValue;
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }

            return replaceCRLFrevert(value_result);
        }

        /// <summary>
        /// Parses buyer text as one header line and one record line, like PrepareDeliverto. Only
        /// BuyerMapping is reset, so BuyerHeader and BuyerData keep their earlier values when the
        /// new header or record line is blank.
        /// </summary>
        public void PrepareBuyer([Optional, DefaultParameterValue("")] ref string _Buyer)
        {
            string[] Linien = new string[]
            {
            };

            BuyerMapping = new Dictionary<string, int>();
            try
            {
                if (_Buyer != null && _Buyer.Trim() != "")
                {
                    Buyer = _Buyer;
                }
            }
            catch (Exception ex)
            {
            }

            try
            {
                if (Buyer != null && Buyer.Trim() != "")
                {
                    if (Buyer.Contains(Environment.NewLine))
                    {
                        Linien = Microsoft.VisualBasic.Strings.Split(Buyer, Environment.NewLine);
                    }
                    else if (Buyer.Contains("\r"))
                    {
                        Linien = Microsoft.VisualBasic.Strings.Split(Buyer, "\r");
                    }
                    else if (Buyer.Contains("\n"))
                    {
                        Linien = Microsoft.VisualBasic.Strings.Split(Buyer, "\n");
                    }
                }
            }
            catch (Exception ex)
            {
            }
            try
            {
                if (Linien != null && Linien[0] != null)
                {
                    if (Linien[0].Trim() != "")
                    {
                        Linien[0] = System.Web.HttpUtility.HtmlDecode(Linien[0]);
                        BuyerHeader = SplitCsvLine(Linien[0], SeperationChar);
                        if (BuyerHeader != null && BuyerHeader.Length > 0)
                        {
                            int loopTo = BuyerHeader.Length - 1;
                            for (int j = 0; j <= loopTo; j++)
                            {
                                string headerj = BuyerHeader[j].Trim().ToLower();
                                try
                                {
                                    if (headerj != "")
                                    {
                                        // A duplicate header throws on Add; the catch keeps the
                                        // first column's index.
                                        BuyerMapping.Add(BuyerHeader[j].Trim().ToLower(), j);
                                    }
                                }
                                catch (Exception ex)
                                {
                                }
                            }
                        }
                    }
                    if (Linien[1].Trim() != "")
                    {
                        Linien[1] = System.Web.HttpUtility.HtmlDecode(Linien[1]);
                        BuyerData = SplitCsvLine(Linien[1], SeperationChar);
                    }
                }
            }
            catch (Exception ex)
            {
                ex.Message.ToString().Trim();
            }
        }

        /// <summary>
        /// Looks the trimmed lower-case name up in TotalsMapping and returns that cell of the
        /// single totals record, trimmed and with escaped breaks restored. An unknown name, an
        /// empty record or a record shorter than the header gives an empty string.
        /// </summary>
        public string get_TotalsItem(string ItemName)
        {
            string value_result = "";
            int ItemIndex = -1;
            if (ItemName == null)
            {
                ItemName = "";
            }

            ItemName = ItemName.Trim().ToLower();
            if (TotalsMapping.ContainsKey(ItemName) == true)
            {
                ItemIndex = TotalsMapping[ItemName];
                if (ItemIndex > -1)
                {
                    string cValue = "";
                    try
                    {
                        if (TotalsData != null && TotalsData.Length > 0)
                        {
                            cValue = TotalsData[ItemIndex];
                            if (cValue == null)
                            {
                                cValue = "";
                            }

                            cValue = cValue.Trim();
                            value_result = cValue;
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }

            return replaceCRLFrevert(value_result);
        }

        /// <summary>
        /// Overwrites one cell of the totals record in memory; the Totals text itself is not
        /// changed. A null or blank value is ignored, so a cell cannot be set to empty, and an
        /// unknown name or a column beyond the record's length changes nothing. The value is stored
        /// trimmed.
        /// </summary>
        public void set_TotalsItem(string ItemName, string value)
        {
            int ItemIndex = -1;
            if (ItemName == null)
            {
                ItemName = "";
            }

            if (value == null)
            {
                value = "";
            }

            value = value.Trim();
            if (value != "")
            {
                ItemName = ItemName.Trim().ToLower();
                if (TotalsMapping.ContainsKey(ItemName) == true)
                {
                    ItemIndex = TotalsMapping[ItemName];
                    if (ItemIndex > -1)
                    {
                        try
                        {
                            // The length check keeps the write inside the record when the record
                            // line had fewer fields than the header.
                            if (TotalsData != null && TotalsData.Length > 0 && TotalsData.Length > ItemIndex)
                            {
                                TotalsData[ItemIndex] = value;
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same lookup as get_TotalsItem on the buyer record; a buyer record shorter than the
        /// header throws on the index and the catch returns an empty string.
        /// </summary>
        public string get_BuyerItem(string ItemName)
        {
            string value_result = "";
            int ItemIndex = -1;
            if (ItemName == null)
            {
                ItemName = "";
            }

            ItemName = ItemName.Trim().ToLower();
            if (BuyerMapping.ContainsKey(ItemName) == true)
            {
                ItemIndex = BuyerMapping[ItemName];
                if (ItemIndex > -1)
                {
                    string cValue = "";
                    try
                    {
                        cValue = BuyerData[ItemIndex];
                        if (cValue == null)
                        {
                            cValue = "";
                        }

                        cValue = cValue.Trim();
                        value_result = cValue;
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }

            return replaceCRLFrevert(value_result);
        }

        /// <summary>
        /// Same rules as set_TotalsItem on the buyer record: blank values ignored, value trimmed,
        /// and only names and columns that exist in both the mapping and BuyerData are written.
        /// </summary>
        public void set_BuyerItem(string ItemName, string value)
        {
            int ItemIndex = -1;
            if (ItemName == null)
            {
                ItemName = "";
            }

            if (value == null)
            {
                value = "";
            }

            value = value.Trim();
            if (value != "")
            {
                ItemName = ItemName.Trim().ToLower();
                if (BuyerMapping.ContainsKey(ItemName) == true)
                {
                    ItemIndex = BuyerMapping[ItemName];
                    if (ItemIndex > -1)
                    {
                        try
                        {
                            if (BuyerData != null && BuyerData.Length > 0 && BuyerData.Length > ItemIndex)
                            {
                                BuyerData[ItemIndex] = value;
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same lookup as get_TotalsItem on the deliver-to record.
        /// </summary>
        public string get_DeliverToItem(string ItemName)
        {
            string value_result = "";
            int ItemIndex = -1;
            if (ItemName == null)
            {
                ItemName = "";
            }

            ItemName = ItemName.Trim().ToLower();
            if (delivertoMapping.ContainsKey(ItemName) == true)
            {
                ItemIndex = delivertoMapping[ItemName];
                if (ItemIndex > -1)
                {
                    string cValue = "";
                    try
                    {
                        cValue = delivertoData[ItemIndex];
                        if (cValue == null)
                        {
                            cValue = "";
                        }

                        cValue = cValue.Trim();
                        value_result = cValue;
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }

            return replaceCRLFrevert(value_result);
        }

        /// <summary>
        /// Same rules as set_TotalsItem on the deliver-to record; only the in-memory delivertoData
        /// changes.
        /// </summary>
        public void set_DeliverToItem(string ItemName, string value)
        {
            int ItemIndex = -1;
            if (ItemName == null)
            {
                ItemName = "";
            }

            if (value == null)
            {
                value = "";
            }

            value = value.Trim();
            if (value != "")
            {
                ItemName = ItemName.Trim().ToLower();
                if (delivertoMapping.ContainsKey(ItemName) == true)
                {
                    ItemIndex = delivertoMapping[ItemName];
                    if (ItemIndex > -1)
                    {
                        try
                        {
                            if (delivertoData != null && delivertoData.Length > 0 && delivertoData.Length > ItemIndex)
                            {
                                delivertoData[ItemIndex] = value;
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Same lookup as get_TotalsItem on the deliver-from record.
        /// </summary>
        public string get_DeliverFromItem(string ItemName)
        {
            string value_result = "";
            int ItemIndex = -1;
            if (ItemName == null)
            {
                ItemName = "";
            }

            ItemName = ItemName.Trim().ToLower();
            if (deliverfromMapping.ContainsKey(ItemName) == true)
            {
                ItemIndex = deliverfromMapping[ItemName];
                if (ItemIndex > -1)
                {
                    string cValue = "";
                    try
                    {
                        cValue = deliverfromData[ItemIndex];
                        if (cValue == null)
                        {
                            cValue = "";
                        }

                        cValue = cValue.Trim();
                        value_result = cValue;
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }

            return replaceCRLFrevert(value_result);
        }

        /// <summary>
        /// Same rules as set_TotalsItem on the deliver-from record; only the in-memory
        /// deliverfromData changes.
        /// </summary>
        public void set_DeliverFromItem(string ItemName, string value)
        {
            int ItemIndex = -1;
            if (ItemName == null)
            {
                ItemName = "";
            }

            if (value == null)
            {
                value = "";
            }

            value = value.Trim();
            if (value != "")
            {
                ItemName = ItemName.Trim().ToLower();
                if (deliverfromMapping.ContainsKey(ItemName) == true)
                {
                    ItemIndex = deliverfromMapping[ItemName];
                    if (ItemIndex > -1)
                    {
                        try
                        {
                            if (deliverfromData != null && deliverfromData.Length > 0 && deliverfromData.Length > ItemIndex)
                            {
                                deliverfromData[ItemIndex] = value;
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Same lookup as get_TotalsItem on the seller record.
        /// </summary>
        public string get_SellerItem(string ItemName)
        {
            string value_result = "";
            int ItemIndex = -1;
            if (ItemName == null)
            {
                ItemName = "";
            }

            ItemName = ItemName.Trim().ToLower();
            if (SellerMapping.ContainsKey(ItemName) == true)
            {
                ItemIndex = SellerMapping[ItemName];
                if (ItemIndex > -1)
                {
                    string cValue = "";
                    try
                    {
                        cValue = SellerData[ItemIndex];
                        if (cValue == null)
                        {
                            cValue = "";
                        }

                        cValue = cValue.Trim();
                        value_result = cValue;
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }

            return replaceCRLFrevert(value_result);
        }

        /// <summary>
        /// Same rules as set_TotalsItem on the seller record; only the in-memory SellerData
        /// changes.
        /// </summary>
        public void set_SellerItem(string ItemName, string value)
        {
            int ItemIndex = -1;
            if (ItemName == null)
            {
                ItemName = "";
            }

            if (value == null)
            {
                value = "";
            }

            value = value.Trim();
            if (value != "")
            {
                ItemName = ItemName.Trim().ToLower();
                if (SellerMapping.ContainsKey(ItemName) == true)
                {
                    ItemIndex = SellerMapping[ItemName];
                    if (ItemIndex > -1)
                    {
                        try
                        {
                            if (SellerData != null && SellerData.Length > 0 && SellerData.Length > ItemIndex)
                            {
                                SellerData[ItemIndex] = value;
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Unlike the other single-record sections, this parses the _Seller argument itself, so a
        /// blank argument resets SellerMapping and parses nothing even when Seller already holds
        /// text. The header and record lines are split first and the mapping is built last from
        /// SellerHeader, which keeps its earlier value when the new header line is blank.
        /// </summary>
        public void PrepareSeller([Optional, DefaultParameterValue("")] ref string _Seller)
        {
            string[] Linien = new string[]
            {
            };

            SellerMapping = new Dictionary<string, int>();
            try
            {
                if (_Seller != null && _Seller.Trim() != "")
                {
                    Seller = _Seller;
                }
            }
            catch (Exception ex)
            {
            }

            try
            {
                if (_Seller != null && _Seller.Trim() != "")
                {
                    if (_Seller.Contains(Environment.NewLine))
                    {
                        Linien = Microsoft.VisualBasic.Strings.Split(_Seller, Environment.NewLine);
                    }
                    else if (_Seller.Contains("\r"))
                    {
                        Linien = Microsoft.VisualBasic.Strings.Split(_Seller, "\r");
                    }
                    else if (_Seller.Contains("\n"))
                    {
                        Linien = Microsoft.VisualBasic.Strings.Split(_Seller, "\n");
                    }
                }
            }
            catch (Exception ex)
            {
            }
            try
            {
                if (Linien != null)
                {
                    if (Linien[0] != null && Linien[0].Trim() != "")
                    {
                        Linien[0] = System.Web.HttpUtility.HtmlDecode(Linien[0]);
                        SellerHeader = SplitCsvLine(Linien[0], SeperationChar);
                    }
                    if (Linien[1] != null && Linien[1].Trim() != "")
                    {
                        Linien[1] = System.Web.HttpUtility.HtmlDecode(Linien[1]);
                        SellerData = SplitCsvLine(Linien[1], SeperationChar);
                    }
                    if (SellerHeader.Length > 0)
                    {
                        int loopTo = SellerHeader.Length - 1;
                        for (int j = 0; j <= loopTo; j++)
                        {
                            string headerj = SellerHeader[j].Trim().ToLower();
                            try
                            {
                                if (headerj != "")
                                {
                                    // A duplicate header throws on Add; the catch keeps the first
                                    // column's index.
                                    SellerMapping.Add(SellerHeader[j].Trim().ToLower(), j);
                                }
                            }
                            catch (Exception ex)
                            {
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }




        /// <summary>
        /// Returns a new array of the same length with each field passed through CleanQuotes; a
        /// null input gives null.
        /// </summary>
        private string[] CleanQuotesArray(string[] fields)
        {
            if (fields == null)
                return null;

            string[] result = new string[fields.Length - 1 + 1];
            for (int i = 0; i <= fields.Length - 1; i++)
            {
                result[i] = CleanQuotes(fields[i]);
            }
            return result;
        }

        /// <summary>
        /// Removes one outer pair of double quotes when the value both starts and ends with one;
        /// inner quotes stay. Examples: "abc" gives abc, "a"b" gives a"b, and a"b is returned
        /// unchanged. A null input becomes an empty string.
        /// </summary>
        private string CleanQuotes(string input)
        {
            if (input == null)
                input = "";

            if (!input.Contains("\""))
                return input;

            char QUOTE = '"';
            int quoteCount = 0;

            // Count quotes
            foreach (char c in input)
            {
                if (c == QUOTE)
                    quoteCount++;
            }

            // The two-quote case and the general case strip the same single pair, so the quote
            // count does not change the result.
            if (quoteCount == 2 && input.StartsWith(QUOTE.ToString()) && input.EndsWith(QUOTE.ToString()))
            {
                return input.Substring(1, input.Length - 2);
            }
            else if (input.StartsWith(QUOTE.ToString()) && input.EndsWith(QUOTE.ToString()))
            {
                return input.Substring(1, input.Length - 2);
            }
            else
            {
                return input;
            }
        }



        /// <summary>
        /// A value cannot hold a line break, since every line of a file is one record: breaks are
        /// written as the two characters \n (or \r\n), and this turns them back into line breaks.
        /// </summary>
        private static string replaceCRLFrevert(string value)
        {
            if (value == null) return "";
            // The escaped \r\n sequence is replaced before the escaped \n; in the other order the
            // \n inside \r\n would be turned first and leave a literal \r in front of each break.
            // An escaped \r on its own stays as it is.
            return value.Replace("\\r\\n", Environment.NewLine).Replace("\\n", Environment.NewLine);
        }

    }
}
