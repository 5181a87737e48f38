/*
 * Checks whether the amounts, invoice number and payee IBAN in an invoice XML also appear in text
 * taken from the PDF pages. Compare loads the XML and picks UBL element names when the root is
 * Invoice or CreditNote, and CII names otherwise. It then looks up each value in the page text:
 * amounts through AmountForms and FindAmount, and the invoice number and IBAN through
 * whitespace-free, upper-cased text from Compact. It writes one line per value into a report and
 * sets a verdict code: -1 not checkable, 0 mismatch, 1 match, 2 warning. Each helper catches its
 * own exceptions and returns an empty or negative result instead.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using Microsoft.VisualBasic.CompilerServices;

namespace AlviNia.Validation
{
    /// <summary>
    /// Compares the payable amount of a ZUGFeRD invoice XML with the rendered page text of the
    /// PDF. Rough heuristic (normalize, compact whitespace, look for the formatted amount).
    /// </summary>
    internal sealed class PdfTextCheck
    {
        /// <summary>
        /// The constructor is private and every member is static, so the type is never
        /// instantiated.
        /// </summary>
        private PdfTextCheck()
        {
        }

        /// <summary>
        /// Turns an XML amount into the ways it may be printed, and FindAmount tries them in this
        /// order. The result is empty when the value is null or fails to parse with the invariant
        /// culture, for example "1,234.50".
        /// </summary>
        internal static List<string> AmountForms(string Value)
        {
            List<string> ReturnValue = new List<string>();
            try
            {
                if (Value is null)
                {
                    return ReturnValue;
                }

                decimal considered = 0.0M;
                if (!decimal.TryParse(Value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out considered))
                {
                    return ReturnValue;
                }

                // The sign is dropped, so a credit note's -50.00 is searched as 50,00 or 50.00.
                // Rounding is away from zero, so 2.345 becomes 2.35.
                considered = decimal.Round(Math.Abs(considered), 2, MidpointRounding.AwayFromZero);
                decimal integerPart = decimal.Truncate(considered);
                // Because the value was rounded to two places first, cents is 0 to 99. For 1234.5,
                // integerPart is 1234 and cents is 50.
                int cents = Convert.ToInt32(decimal.Multiply(decimal.Subtract(considered, integerPart), 100L));
                string digits = integerPart.ToString("0", CultureInfo.InvariantCulture);

                // Thousands-grouped digits, e.g. ["1234567"] -> ["1", "234", "567"]
                List<string> groups = new List<string>();
                // Splits off groups of three digits from the right. For values under 1000 there is
                // only one group, so every group separator gives the same text.
                while (digits.Length > 3)
                {
                    groups.Insert(0, digits.Substring(digits.Length - 3));
                    digits = digits.Substring(0, digits.Length - 3);
                }
                groups.Insert(0, digits);

                string[] groupSeparators = new string[] { ".", ",", " ", "'", "" };
                string[] decimalSeparators = new string[] { ",", "." };
                // For 1234.50 this yields 1.234,50 / 1,234.50 / 1 234,50 / 1 234.50 / 1'234,50 /
                // 1'234.50 / 1234,50 / 1234.50. For 12.50 the duplicate check leaves only 12,50
                // and 12.50.
                foreach (string groupSeparator in groupSeparators)
                {
                    foreach (string decimalSeparator in decimalSeparators)
                    {
                        // Skips pairs where both separators are the same, such as "." and ".",
                        // because that would print two identical marks.
                        if (Operators.CompareString(groupSeparator, decimalSeparator, false) == 0)
                        {
                            continue;
                        }
                        string form = string.Join(groupSeparator, groups.ToArray()) + decimalSeparator + cents.ToString("00");
                        if (!ReturnValue.Contains(form))
                        {
                            ReturnValue.Add(form);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is swallowed, and the forms collected so far are returned.
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            return ReturnValue;
        }

        /// <summary>
        /// Null, unparsable and failing input all count as zero, so Compare skips that value. Round
        /// uses banker's rounding here, so 0.005 counts as zero.
        /// </summary>
        private static bool IsZero(string Value)
        {
            try
            {
                decimal considered = 0.0M;
                if (Value is null)
                {
                    return true;
                }
                if (!decimal.TryParse(Value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out considered))
                {
                    return true;
                }
                return decimal.Compare(decimal.Round(considered, 2), decimal.Zero) == 0;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
                return true;
            }
        }

        /// <summary>
        /// Returns the first form of Value found in Text, or an empty string if none is found or
        /// Value is unusable.
        /// </summary>
        internal static string FindAmount(string Text, string Value)
        {
            try
            {
                foreach (string form in AmountForms(Value))
                {
                    // The lookbehind rejects a match directly after a digit, dot or comma. The
                    // lookahead rejects a digit, or a dot or comma followed by a digit, right
                    // after it. So 1.234,50 does not match inside 11.234,50 or 1.234,505, but a
                    // sentence-ending period after it is allowed.
                    if (Regex.IsMatch(Text, @"(?<![\d.,])" + Regex.Escape(form) + @"(?!\d|[.,]\d)"))
                    {
                        return form;
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            return "";
        }

        /// <summary>
        /// Removes every whitespace character and upper-cases the text, so it can be compared
        /// without regard to spacing or case. Null becomes an empty string.
        /// </summary>
        private static string Compact(string s)
        {
            if (s is null)
            {
                return "";
            }
            return Regex.Replace(s, @"\s", "").ToUpperInvariant();
        }

        /// <summary>
        /// Mod-97 IBAN check after removing whitespace. It accepts 15 to 34 characters and rejects
        /// any character that is not a letter or digit.
        /// </summary>
        internal static bool IsIban(string Candidate)
        {
            try
            {
                string compact = Compact(Candidate);
                if (compact.Length < 15 || compact.Length > 34)
                {
                    return false;
                }
                // The first four characters (country code and check digits) move to the end. The
                // length check above means Substring(4) cannot fail.
                string rearranged = compact.Substring(4) + compact.Substring(0, 4);
                int modulus = 0;
                foreach (char ch in rearranged)
                {
                    int value;
                    if (ch >= '0' && ch <= '9')
                    {
                        value = ch - '0';
                        // The remainder is built up one piece at a time, so the long number is
                        // never formed in full. A digit shifts the value by one decimal place.
                        modulus = (modulus * 10 + value) % 97;
                    }
                    else if (ch >= 'A' && ch <= 'Z')
                    {
                        value = ch - 'A' + 10;
                        // A letter stands for 10 to 35 and so takes two decimal places, hence the
                        // factor 100. The check passes only when the remainder is 1.
                        modulus = (modulus * 100 + value) % 97;
                    }
                    else
                    {
                        return false;
                    }
                }
                return modulus == 1;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
                return false;
            }
        }

        /// <summary>
        /// Expected IBAN length for a country code. 0 means the code is not listed, and the caller
        /// then does not trim.
        /// </summary>
        private static int IbanLength(string Country)
        {
            switch (Country ?? "")
            {
                case "NO": return 15;
                case "BE": return 16;
                case "DK":
                case "FI":
                case "NL": return 18;
                case "SI": return 19;
                case "AT":
                case "EE":
                case "LT":
                case "LU": return 20;
                case "CH":
                case "HR":
                case "LI":
                case "LV": return 21;
                case "BG":
                case "DE":
                case "GB":
                case "IE": return 22;
                case "CZ":
                case "ES":
                case "RO":
                case "SE":
                case "SK": return 24;
                case "PT": return 25;
                case "FR":
                case "GR":
                case "IT": return 27;
                case "CY":
                case "HU":
                case "PL": return 28;
                case "MT": return 31;
                default: return 0;
            }
        }

        /// <summary>
        /// Reads one IBAN out of a space-separated candidate and cuts anything after its country
        /// length. Returns an empty string for anything that is not an IBAN.
        /// </summary>
        internal static string IbanFromCandidate(string Candidate)
        {
            try
            {
                // The candidate comes from the page regex, which may include a trailing group from
                // the next text. The country length is used to cut it off: a DE candidate of 26
                // characters is cut to 22.
                string compact = Compact(Candidate);
                if (compact.Length < 15)
                {
                    return "";
                }
                int expected = IbanLength(compact.Substring(0, 2));
                // For unlisted countries the full compacted text goes to IsIban unchanged.
                if (expected > 0)
                {
                    if (compact.Length < expected)
                    {
                        return "";
                    }
                    compact = compact.Substring(0, expected);
                }
                if (IsIban(compact))
                {
                    return compact;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            return "";
        }

        /// <summary>
        /// Trimmed inner text of the first node matching XPath. It returns an empty string when
        /// there is no node or the XPath fails.
        /// </summary>
        private static string XmlValue(XmlDocument doc, string XPath)
        {
            try
            {
                XmlNode node = doc.SelectSingleNode(XPath);
                if (node is null || node.InnerText is null)
                {
                    return "";
                }
                return node.InnerText.Trim();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
                return "";
            }
        }

        /// <summary>
        /// A step that matches an element by local name in any namespace. It is needed because
        /// SelectSingleNode is called without a namespace manager.
        /// </summary>
        private static string L(string Name)
        {
            return "*[local-name()='" + Name + "']";
        }

        /// <summary>
        /// Verdict -1 is set for a missing XML, too little page text, no non-zero total, or any
        /// exception. Otherwise the verdict depends only on whether BT-112 or BT-115 was found and
        /// on the warning count.
        /// </summary>
        internal static PdfTextCheckResult Compare(byte[] XmlData, string PdfText)
        {
            PdfTextCheckResult ReturnValue = new PdfTextCheckResult();
            StringBuilder builder = new StringBuilder();
            try
            {
                if (PdfText is null)
                {
                    PdfText = "";
                }
                // No-break, narrow no-break and thin spaces become ordinary spaces, so they can
                // match the " " group separator in AmountForms.
                string haystack = PdfText.Replace("\u00A0", " ").Replace("\u202F", " ").Replace("\u2009", " ");
                string compactText = Compact(haystack);
                if (XmlData is null || XmlData.Length == 0)
                {
                    ReturnValue.Verdict = -1;
                    ReturnValue.Report = "PDF text check: NOT CHECKABLE - no invoice XML.";
                    return ReturnValue;
                }

                XmlDocument doc = new XmlDocument();
                // No external resources are fetched while the XML loads. The XML is parsed before
                // the text-length check, so malformed XML is reported through the catch block even
                // for an image-only PDF.
                doc.XmlResolver = null;
                using (MemoryStream memory = new MemoryStream(XmlData))
                {
                    doc.Load(memory);
                }

                string grandTotal = "";
                string payable = "";
                string net = "";
                string tax = "";
                string invoiceNumber = "";
                string iban = "";
                string root = "";
                if (doc.DocumentElement != null)
                {
                    root = doc.DocumentElement.LocalName;
                }

                // The root is compared with case sensitivity. Any other root, including an
                // unparsed or empty one, falls through to the CII paths.
                if (Operators.CompareString(root, "Invoice", false) == 0 || Operators.CompareString(root, "CreditNote", false) == 0)
                {
                    string baseXPath = "/*/" + L("LegalMonetaryTotal") + "/";
                    grandTotal = XmlValue(doc, baseXPath + L("TaxInclusiveAmount"));
                    payable = XmlValue(doc, baseXPath + L("PayableAmount"));
                    net = XmlValue(doc, baseXPath + L("TaxExclusiveAmount"));
                    tax = XmlValue(doc, "/*/" + L("TaxTotal") + "/" + L("TaxAmount"));
                    invoiceNumber = XmlValue(doc, "/*/" + L("ID"));
                    iban = XmlValue(doc, "//" + L("PayeeFinancialAccount") + "/" + L("ID"));
                }
                else
                {
                    grandTotal = XmlValue(doc, "//" + L("GrandTotalAmount"));
                    payable = XmlValue(doc, "//" + L("DuePayableAmount"));
                    net = XmlValue(doc, "//" + L("TaxBasisTotalAmount"));
                    tax = XmlValue(doc, "//" + L("TaxTotalAmount"));
                    // The invoice number is taken from either of two header element names under
                    // the root.
                    invoiceNumber = XmlValue(doc, "/*/*[local-name()='ExchangedDocument' or local-name()='HeaderExchangedDocument']/" + L("ID"));
                    iban = XmlValue(doc, "//" + L("PayeePartyCreditorFinancialAccount") + "/" + L("IBANID"));
                }

                // Fewer than 20 non-whitespace characters count as no extracted text.
                if (compactText.Length < 20)
                {
                    ReturnValue.Verdict = -1;
                    ReturnValue.Report = "PDF text check: NOT CHECKABLE - the PDF pages contain no extractable text (scanned or image-only PDF).";
                    return ReturnValue;
                }

                if (IsZero(grandTotal) && IsZero(payable))
                {
                    ReturnValue.Verdict = -1;
                    ReturnValue.Report = "PDF text check: NOT CHECKABLE - the XML has no grand total (BT-112) or amount due (BT-115) other than zero.";
                    return ReturnValue;
                }

                int warnings = 0;
                bool amountPrinted = false;
                if (!IsZero(grandTotal))
                {
                    string found = FindAmount(haystack, grandTotal);
                    if (Operators.CompareString(found, "", false) != 0)
                    {
                        amountPrinted = true;
                        builder.AppendLine("OK       BT-112 grand total " + grandTotal + ": printed as " + found);
                    }
                    else
                    {
                        builder.AppendLine("MISSING  BT-112 grand total " + grandTotal + ": not found in the PDF text");
                    }
                }
                // Skipped when its string equals the grand total, to avoid a duplicate line. The
                // comparison is exact text, so 100.00 and 100.0 are both checked.
                if (!IsZero(payable) && Operators.CompareString(payable, grandTotal, false) != 0)
                {
                    string found = FindAmount(haystack, payable);
                    if (Operators.CompareString(found, "", false) != 0)
                    {
                        amountPrinted = true;
                        builder.AppendLine("OK       BT-115 amount due " + payable + ": printed as " + found);
                    }
                    else
                    {
                        builder.AppendLine("MISSING  BT-115 amount due " + payable + ": not found in the PDF text");
                    }
                }
                // Only BT-112 and BT-115 set amountPrinted. A missing net or VAT total is written
                // as a NOTE and does not add to the warning count.
                if (!IsZero(net))
                {
                    string found = FindAmount(haystack, net);
                    if (Operators.CompareString(found, "", false) != 0)
                    {
                        builder.AppendLine("OK       BT-109 net total " + net + ": printed as " + found);
                    }
                    else
                    {
                        builder.AppendLine("NOTE     BT-109 net total " + net + ": not found in the PDF text");
                    }
                }
                if (!IsZero(tax))
                {
                    string found = FindAmount(haystack, tax);
                    if (Operators.CompareString(found, "", false) != 0)
                    {
                        builder.AppendLine("OK       BT-110 VAT total " + tax + ": printed as " + found);
                    }
                    else
                    {
                        builder.AppendLine("NOTE     BT-110 VAT total " + tax + ": not found in the PDF text");
                    }
                }
                if (Operators.CompareString(invoiceNumber, "", false) != 0)
                {
                    // This is a plain substring test on the compacted text, so the number also
                    // counts as printed when it appears inside a longer token.
                    if (compactText.Contains(Compact(invoiceNumber)))
                    {
                        builder.AppendLine("OK       BT-1 invoice number " + invoiceNumber + ": printed");
                    }
                    else
                    {
                        warnings = checked(warnings + 1);
                        builder.AppendLine("WARNING  BT-1 invoice number " + invoiceNumber + ": not found in the PDF text");
                    }
                }
                if (Operators.CompareString(iban, "", false) != 0)
                {
                    string compactIban = Compact(iban);
                    if (compactText.Contains(compactIban))
                    {
                        builder.AppendLine("OK       BT-84 IBAN " + compactIban + ": printed");
                    }
                    else
                    {
                        // Collect every IBAN-shaped token on the page and look for a different one.
                        List<string> other = new List<string>();
                        // Matches two letters, two digits, two to seven four-character groups and
                        // an optional short tail, with optional single spaces between them. Each
                        // match is cleaned by IbanFromCandidate, and invalid matches, duplicates
                        // and matches equal to the XML IBAN are dropped.
                        foreach (Match match in Regex.Matches(haystack.ToUpperInvariant(), @"\b[A-Z]{2}\d{2}(?: ?[A-Z0-9]{4}){2,7}(?: ?[A-Z0-9]{1,4})?\b"))
                        {
                            string candidate = IbanFromCandidate(match.Value);
                            if (Operators.CompareString(candidate, "", false) != 0 && Operators.CompareString(candidate, compactIban, false) != 0 && !other.Contains(candidate))
                            {
                                other.Add(candidate);
                            }
                        }
                        // It warns only when another valid IBAN is on the page and the XML IBAN
                        // itself passes the mod-97 check. Otherwise it only writes a NOTE.
                        if (other.Count > 0 && IsIban(compactIban))
                        {
                            warnings = checked(warnings + 1);
                            builder.AppendLine("WARNING  BT-84 IBAN " + compactIban + ": not printed - the PDF prints another IBAN: " + string.Join(", ", other.ToArray()));
                        }
                        else
                        {
                            builder.AppendLine("NOTE     BT-84 IBAN " + compactIban + ": no IBAN found in the PDF text");
                        }
                    }
                }

                string verdict;
                // A missing payable amount gives verdict 0 even when there are also warnings.
                if (!amountPrinted)
                {
                    ReturnValue.Verdict = 0;
                    verdict = "PDF text check: MISMATCH - neither the grand total nor the amount due of the XML is printed on the PDF.";
                }
                else if (warnings > 0)
                {
                    ReturnValue.Verdict = 2;
                    verdict = "PDF text check: WARNING - the payable amount is printed, but " + Conversions.ToString(warnings) + " other value(s) of the XML differ from the PDF.";
                }
                else
                {
                    ReturnValue.Verdict = 1;
                    verdict = "PDF text check: MATCH - the payable amount of the XML is printed on the PDF.";
                }
                // The report is the verdict line, a CRLF, one line per checked value, then a
                // closing note that this is a rough check.
                ReturnValue.Report = verdict + "\r\n" + builder.ToString() + "Rough check only: a value counts as printed when it appears anywhere in the page text.";
            }
            catch (Exception ex)
            {
                // For example, a malformed XML file ends here, and its exception message becomes
                // the report with verdict -1.
                ProjectData.SetProjectError(ex);
                Exception defaultExceptionHere = ex;
                ReturnValue.Verdict = -1;
                ReturnValue.Report = "PDF text check: NOT CHECKABLE - " + defaultExceptionHere.Message;
                ProjectData.ClearProjectError();
            }
            return ReturnValue;
        }
    }
}
