/*
 * Converts electronic address scheme codes between their four-digit text form and the
 * iXML.ElectronicAddressSchemes enum, turns tax exemption reason enum values into code strings,
 * and reads and writes the document notes and trade items held in ZUGFeRDData. The two scheme
 * conversions mirror each other case for case, so reading a code and writing it back gives the
 * four-digit form. Each public conversion and note reader is also implemented explicitly for iXML
 * and XML._XML by forwarding to the public method, so every call path reaches the same,
 * overridable logic. Note and trade item accessors index straight into
 * ZUGFeRDData.HeaderExchangedDocument.Document_Note and ZUGFeRDData.TradeItems. Exemption code
 * formatting, note reading and note counting catch every exception, record it with ProjectData and
 * clear it again, returning an empty or zero result instead.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace AlviNia
{
    public partial class XML : XML._XML, iXML
    {
        /// <summary>
        /// Trims surrounding whitespace and upper-cases the text before matching, so " 9930 "
        /// matches the same case as "9930". The match is exact text, not numeric, so "09930" or
        /// "9930a" fall to the default branch. For every case here, ElectronicAddressSchemeToString
        /// has the reverse case.
        /// </summary>
        public virtual iXML.ElectronicAddressSchemes ElectronicAddressSchemeFromString(string s)
        {
            // Every branch, including the default, assigns this before the single return.
            iXML.ElectronicAddressSchemes schemeIdentifier;
            switch (Strings.UCase(Strings.Trim(s)))
            {
                // Only this scheme and LeitwegID also accept the code without its leading zeros:
                // "88" and "0088" both give EanLocationCode. Every other code must be given as all
                // four digits.
                case "0088":
                case "88":
                    {
                        schemeIdentifier = iXML.ElectronicAddressSchemes.EanLocationCode;
                        break;
                    }

                // "204" and "0204" both map to LeitwegID, which is a different member from
                // GermanLeitwegID (code "9958").
                case "0204":
                case "204":
                    {
                        schemeIdentifier = iXML.ElectronicAddressSchemes.LeitwegID;
                        break;
                    }

                case "9910":
                    {
                        schemeIdentifier = iXML.ElectronicAddressSchemes.HungaryVatNumber;
                        break;
                    }

                case "9914":
                    {
                        schemeIdentifier = iXML.ElectronicAddressSchemes.AustriaVatNumber;
                        break;
                    }

                case "9922":
                    {
                        schemeIdentifier = iXML.ElectronicAddressSchemes.AndorraVatNumber;
                        break;
                    }

                case "9923":
                    {
                        schemeIdentifier = iXML.ElectronicAddressSchemes.AlbaniaVatNumber;
                        break;
                    }

                case "9924":
                    {
                        schemeIdentifier = iXML.ElectronicAddressSchemes.BosniaAndHerzegovinaVatNumber;
                        break;
                    }

                case "9925":
                    {
                        schemeIdentifier = iXML.ElectronicAddressSchemes.BelgiumVatNumber;
                        break;
                    }

                case "9926":
                    {
                        schemeIdentifier = iXML.ElectronicAddressSchemes.BulgariaVatNumber;
                        break;
                    }

                case "9927":
                    {
                        schemeIdentifier = iXML.ElectronicAddressSchemes.SwitzerlandVatNumber;
                        break;
                    }

                case "9928":
                    {
                        schemeIdentifier = iXML.ElectronicAddressSchemes.CyprusVatNumber;
                        break;
                    }

                case "9929":
                    {
                        schemeIdentifier = iXML.ElectronicAddressSchemes.CzechRepublicVatNumber;
                        break;
                    }

                case "9930":
                    {
                        schemeIdentifier = iXML.ElectronicAddressSchemes.GermanyVatNumber;
                        break;
                    }

                case "9931":
                    {
                        schemeIdentifier = iXML.ElectronicAddressSchemes.EstoniaVatNumber;
                        break;
                    }

                case "9932":
                    {
                        schemeIdentifier = iXML.ElectronicAddressSchemes.UnitedKingdomVatNumber;
                        break;
                    }

                case "9933":
                    {
                        schemeIdentifier = iXML.ElectronicAddressSchemes.GreeceVatNumber;
                        break;
                    }

                case "9934":
                    {
                        schemeIdentifier = iXML.ElectronicAddressSchemes.CroatiaVatNumber;
                        break;
                    }

                case "9935":
                    {
                        schemeIdentifier = iXML.ElectronicAddressSchemes.IrelandVatNumber;
                        break;
                    }

                case "9936":
                    {
                        schemeIdentifier = iXML.ElectronicAddressSchemes.LiechtensteinVatNumber;
                        break;
                    }

                case "9937":
                    {
                        schemeIdentifier = iXML.ElectronicAddressSchemes.LithuaniaVatNumber;
                        break;
                    }

                case "9938":
                    {
                        schemeIdentifier = iXML.ElectronicAddressSchemes.LuxemburgVatNumber;
                        break;
                    }

                case "9939":
                    {
                        schemeIdentifier = iXML.ElectronicAddressSchemes.LatviaVatNumber;
                        break;
                    }

                case "9940":
                    {
                        schemeIdentifier = iXML.ElectronicAddressSchemes.MonacoVatNumber;
                        break;
                    }

                case "9941":
                    {
                        schemeIdentifier = iXML.ElectronicAddressSchemes.MontenegroVatNumber;
                        break;
                    }

                case "9942":
                    {
                        schemeIdentifier = iXML.ElectronicAddressSchemes.MacedoniaVatNumber;
                        break;
                    }

                case "9943":
                    {
                        schemeIdentifier = iXML.ElectronicAddressSchemes.MaltaVatNumber;
                        break;
                    }

                case "9944":
                    {
                        schemeIdentifier = iXML.ElectronicAddressSchemes.NetherlandsVatNumber;
                        break;
                    }

                case "9945":
                    {
                        schemeIdentifier = iXML.ElectronicAddressSchemes.PolandVatNumber;
                        break;
                    }

                case "9946":
                    {
                        schemeIdentifier = iXML.ElectronicAddressSchemes.PortugalVatNumber;
                        break;
                    }

                case "9947":
                    {
                        schemeIdentifier = iXML.ElectronicAddressSchemes.RomaniaVatNumber;
                        break;
                    }

                case "9948":
                    {
                        schemeIdentifier = iXML.ElectronicAddressSchemes.SerbiaVatNumber;
                        break;
                    }

                case "9949":
                    {
                        schemeIdentifier = iXML.ElectronicAddressSchemes.SloveniaVatNumber;
                        break;
                    }

                case "9950":
                    {
                        schemeIdentifier = iXML.ElectronicAddressSchemes.SlovakiaVatNumber;
                        break;
                    }

                case "9951":
                    {
                        schemeIdentifier = iXML.ElectronicAddressSchemes.SanMarinoVatNumber;
                        break;
                    }

                case "9952":
                    {
                        schemeIdentifier = iXML.ElectronicAddressSchemes.TurkeyVatNumber;
                        break;
                    }

                case "9953":
                    {
                        schemeIdentifier = iXML.ElectronicAddressSchemes.HolySeeVatNumber;
                        break;
                    }

                // There is no case for "9954", so that text gives the default value. Case order
                // has no effect on a string switch, which is why "9957" can come before "9956".
                case "9955":
                    {
                        schemeIdentifier = iXML.ElectronicAddressSchemes.SwedishVatNumber;
                        break;
                    }

                case "9957":
                    {
                        schemeIdentifier = iXML.ElectronicAddressSchemes.FrenchVatNumber;
                        break;
                    }

                case "9956":
                    {
                        schemeIdentifier = iXML.ElectronicAddressSchemes.BelgianCrossroad;
                        break;
                    }

                case "9958":
                    {
                        schemeIdentifier = iXML.ElectronicAddressSchemes.GermanLeitwegID;
                        break;
                    }

                case "9959":
                    {
                        schemeIdentifier = iXML.ElectronicAddressSchemes.EmployerIdentificationNumber;
                        break;
                    }

                // Any unlisted text, including an empty or whitespace-only string, which trims to
                // "", returns the enum's default, numeric zero, rather than throwing. Callers
                // cannot tell an unknown code from a real member whose value is zero.
                default:
                    {
                        schemeIdentifier = default(iXML.ElectronicAddressSchemes);
                        break;
                    }
            }

            return schemeIdentifier;
        }

        /// <summary>
        /// The explicit iXML implementation forwards to the public virtual method, so calls made
        /// through the interface still reach an override in a derived class.
        /// </summary>
        iXML.ElectronicAddressSchemes iXML.ElectronicAddressSchemeFromString(string s)
        {
            return ElectronicAddressSchemeFromString(s);
        }

        /// <summary>
        /// Same forwarding for the XML._XML interface, keeping all three entry points on one
        /// implementation.
        /// </summary>
        iXML.ElectronicAddressSchemes XML._XML.ElectronicAddressSchemeFromString(string s)
        {
            return ElectronicAddressSchemeFromString(s);
        }

        /// <summary>
        /// Builds the code text from the enum member's own name, replacing every underscore with a
        /// hyphen, since hyphens cannot appear in identifiers. Only VATEX_132_2 gets a fixed
        /// string.
        /// </summary>
        public string TaxExemptionReasonCodeStr(iXML.TaxExemptionReasonCodes WhichCode)
        {
            string str = "";
            // Any exception raised while formatting is swallowed. The method then returns "" after
            // the error is set and cleared on the Visual Basic error object, so callers must treat
            // "" as failure.
            try
            {
                switch (WhichCode)
                {
                    // By the general rule this member would become "VATEX-132-2", so it is mapped
                    // explicitly to "VATEX-EU-132".
                    case iXML.TaxExemptionReasonCodes.VATEX_132_2:
                        {
                            str = "VATEX-EU-132";
                            break;
                        }

                    default:
                        {
                            // For a value that matches no named member, such as an integer cast to
                            // the enum, ToString gives its number. A cast value of 99, for
                            // example, yields "99", which has no underscore to replace.
                            str = WhichCode.ToString();
                            str = str.Replace("_", "-");
                            break;
                        }
                }
            }
            catch (Exception exception1)
            {
                ProjectData.SetProjectError(exception1);
                str = "";
                ProjectData.ClearProjectError();
            }

            return str;
        }

        /// <summary>
        /// Always writes the four-digit form, so a scheme read from "88" is written back as "0088".
        /// Any value without a case here, such as an undefined number cast to the enum, returns an
        /// empty string instead of throwing.
        /// </summary>
        public virtual string ElectronicAddressSchemeToString(iXML.ElectronicAddressSchemes eas)
        {
            string str;
            switch (eas)
            {
                // The padded "0088" is the only form written out, although
                // ElectronicAddressSchemeFromString also accepts "88".
                case iXML.ElectronicAddressSchemes.EanLocationCode:
                    {
                        str = "0088";
                        break;
                    }

                case iXML.ElectronicAddressSchemes.LeitwegID:
                    {
                        str = "0204";
                        break;
                    }

                case iXML.ElectronicAddressSchemes.HungaryVatNumber:
                    {
                        str = "9910";
                        break;
                    }

                case iXML.ElectronicAddressSchemes.AustriaVatNumber:
                    {
                        str = "9914";
                        break;
                    }

                case iXML.ElectronicAddressSchemes.AndorraVatNumber:
                    {
                        str = "9922";
                        break;
                    }

                case iXML.ElectronicAddressSchemes.AlbaniaVatNumber:
                    {
                        str = "9923";
                        break;
                    }

                case iXML.ElectronicAddressSchemes.BosniaAndHerzegovinaVatNumber:
                    {
                        str = "9924";
                        break;
                    }

                case iXML.ElectronicAddressSchemes.BelgiumVatNumber:
                    {
                        str = "9925";
                        break;
                    }

                case iXML.ElectronicAddressSchemes.BulgariaVatNumber:
                    {
                        str = "9926";
                        break;
                    }

                case iXML.ElectronicAddressSchemes.SwitzerlandVatNumber:
                    {
                        str = "9927";
                        break;
                    }

                case iXML.ElectronicAddressSchemes.CyprusVatNumber:
                    {
                        str = "9928";
                        break;
                    }

                case iXML.ElectronicAddressSchemes.CzechRepublicVatNumber:
                    {
                        str = "9929";
                        break;
                    }

                case iXML.ElectronicAddressSchemes.GermanyVatNumber:
                    {
                        str = "9930";
                        break;
                    }

                case iXML.ElectronicAddressSchemes.EstoniaVatNumber:
                    {
                        str = "9931";
                        break;
                    }

                case iXML.ElectronicAddressSchemes.UnitedKingdomVatNumber:
                    {
                        str = "9932";
                        break;
                    }

                case iXML.ElectronicAddressSchemes.GreeceVatNumber:
                    {
                        str = "9933";
                        break;
                    }

                case iXML.ElectronicAddressSchemes.CroatiaVatNumber:
                    {
                        str = "9934";
                        break;
                    }

                case iXML.ElectronicAddressSchemes.IrelandVatNumber:
                    {
                        str = "9935";
                        break;
                    }

                case iXML.ElectronicAddressSchemes.LiechtensteinVatNumber:
                    {
                        str = "9936";
                        break;
                    }

                case iXML.ElectronicAddressSchemes.LithuaniaVatNumber:
                    {
                        str = "9937";
                        break;
                    }

                case iXML.ElectronicAddressSchemes.LuxemburgVatNumber:
                    {
                        str = "9938";
                        break;
                    }

                case iXML.ElectronicAddressSchemes.LatviaVatNumber:
                    {
                        str = "9939";
                        break;
                    }

                case iXML.ElectronicAddressSchemes.MonacoVatNumber:
                    {
                        str = "9940";
                        break;
                    }

                case iXML.ElectronicAddressSchemes.MontenegroVatNumber:
                    {
                        str = "9941";
                        break;
                    }

                case iXML.ElectronicAddressSchemes.MacedoniaVatNumber:
                    {
                        str = "9942";
                        break;
                    }

                case iXML.ElectronicAddressSchemes.MaltaVatNumber:
                    {
                        str = "9943";
                        break;
                    }

                case iXML.ElectronicAddressSchemes.NetherlandsVatNumber:
                    {
                        str = "9944";
                        break;
                    }

                case iXML.ElectronicAddressSchemes.PolandVatNumber:
                    {
                        str = "9945";
                        break;
                    }

                case iXML.ElectronicAddressSchemes.PortugalVatNumber:
                    {
                        str = "9946";
                        break;
                    }

                case iXML.ElectronicAddressSchemes.RomaniaVatNumber:
                    {
                        str = "9947";
                        break;
                    }

                case iXML.ElectronicAddressSchemes.SerbiaVatNumber:
                    {
                        str = "9948";
                        break;
                    }

                case iXML.ElectronicAddressSchemes.SloveniaVatNumber:
                    {
                        str = "9949";
                        break;
                    }

                case iXML.ElectronicAddressSchemes.SlovakiaVatNumber:
                    {
                        str = "9950";
                        break;
                    }

                case iXML.ElectronicAddressSchemes.SanMarinoVatNumber:
                    {
                        str = "9951";
                        break;
                    }

                case iXML.ElectronicAddressSchemes.TurkeyVatNumber:
                    {
                        str = "9952";
                        break;
                    }

                case iXML.ElectronicAddressSchemes.HolySeeVatNumber:
                    {
                        str = "9953";
                        break;
                    }

                // Codes jump from "9953" to "9955" here, in step with the reverse mapping, which
                // also has no "9954".
                case iXML.ElectronicAddressSchemes.SwedishVatNumber:
                    {
                        str = "9955";
                        break;
                    }

                case iXML.ElectronicAddressSchemes.BelgianCrossroad:
                    {
                        str = "9956";
                        break;
                    }

                case iXML.ElectronicAddressSchemes.FrenchVatNumber:
                    {
                        str = "9957";
                        break;
                    }

                case iXML.ElectronicAddressSchemes.GermanLeitwegID:
                    {
                        str = "9958";
                        break;
                    }

                case iXML.ElectronicAddressSchemes.EmployerIdentificationNumber:
                    {
                        str = "9959";
                        break;
                    }

                // Returning string.Empty lets callers test for an unmapped scheme without catching
                // an exception.
                default:
                    {
                        str = string.Empty;
                        break;
                    }
            }

            return str;
        }

        /// <summary>
        /// The explicit iXML implementation forwards to the public virtual method so an override
        /// also applies through the interface.
        /// </summary>
        string iXML.ElectronicAddressSchemeToString(iXML.ElectronicAddressSchemes eas)
        {
            return ElectronicAddressSchemeToString(eas);
        }

        /// <summary>
        /// The XML._XML implementation forwards in the same way.
        /// </summary>
        string XML._XML.ElectronicAddressSchemeToString(iXML.ElectronicAddressSchemes eas)
        {
            return ElectronicAddressSchemeToString(eas);
        }

        /// <summary>
        /// Indexes the note collection directly with no try block, so an out-of-range Index or a
        /// missing header or note collection throws to the caller. getDocumentNote and
        /// get_DocumentNotesCount catch the same failures instead.
        /// </summary>
        public iXML.DocumentNote get_Invoice_Document_Note(int Index) { return ZUGFeRDData.HeaderExchangedDocument.Document_Note[Index]; }

        /// <summary>
        /// Overwrites the note already at Index. It does nothing to check bounds or to create the
        /// collection, so writing past the end or into missing data throws.
        /// </summary>
        public void set_Invoice_Document_Note(int Index, iXML.DocumentNote value) { ZUGFeRDData.HeaderExchangedDocument.Document_Note[Index] = value; }
        /// <summary>
        /// Copies one note's three text fields into the ref arguments. Each argument is first
        /// turned from null to "", then replaced only by a note field that is not null. A note with
        /// a null SubjectCode therefore leaves the caller's own non-null SubjectCode in place. If
        /// Index is out of range or the data is missing, the exception is swallowed and the
        /// arguments keep the values they held after the null step.
        /// </summary>
        public virtual void getDocumentNote(int Index, ref string Content, [Optional, DefaultParameterValue("")] ref string ContentCode, [Optional, DefaultParameterValue("")] ref string SubjectCode)
        {
            try
            {
                // Normalizing first means callers never get null back, even when the lookup below
                // fails.
                if (Content is null)
                    Content = "";

                if (ContentCode is null)
                    ContentCode = "";

                if (SubjectCode is null)
                    SubjectCode = "";

                // The freshly constructed note is replaced straight away by the stored one, so
                // only the stored note's fields reach the arguments.
                var Note = new iXML.DocumentNote();
                Note = ZUGFeRDData.HeaderExchangedDocument.Document_Note[Index];
                // Each field is copied only when it is not null, so a missing field never
                // overwrites the caller's value with null.
                if (Note.Content is object)
                    Content = Note.Content;
                if (Note.ContentCode is object)
                    ContentCode = Note.ContentCode;
                if (Note.SubjectCode is object)
                    SubjectCode = Note.SubjectCode;
            }
            catch (Exception exception1)
            {
                // The exception is recorded and cleared at once, so the error object is left clear
                // and the caller gets no sign of failure.
                ProjectData.SetProjectError(exception1);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// The iXML implementation forwards every argument by ref, so the normalized and copied
        /// values reach the interface caller.
        /// </summary>
        void iXML.getDocumentNote(int Index, ref string Content, ref string ContentCode, ref string SubjectCode)
        {
            getDocumentNote(Index, ref Content, ref ContentCode, ref SubjectCode);
        }

        /// <summary>
        /// The XML._XML implementation forwards the same way.
        /// </summary>
        void XML._XML.getDocumentNote(int Index, ref string Content, ref string ContentCode, ref string SubjectCode)
        {
            getDocumentNote(Index, ref Content, ref ContentCode, ref SubjectCode);
        }

        /// <summary>
        /// Returns how many notes are stored, for use as the upper bound when reading notes by
        /// index from 0. A missing header or note collection raises an exception that is caught,
        /// and the method returns 0, so callers see "no notes" either way.
        /// </summary>
        public int get_DocumentNotesCount()
        {
            int Results = 0;
            try
            {
                Results = ZUGFeRDData.HeaderExchangedDocument.Document_Note.Length;
            }
            catch (Exception exception1)
            {
                ProjectData.SetProjectError(exception1);
                // Resets to 0 in case the exception happened after Results was changed. As written
                // it still holds the initial 0.
                Results = 0;
                ProjectData.ClearProjectError();
            }

            return Results;
        }

        /// <summary>
        /// Builds a new InvoiceTradeItems wrapper on every call and returns the element at Index
        /// through its get_Item. TradeItems is passed by ref, so the constructor can assign to the
        /// ZUGFeRDData field itself and not just read its current value. Bounds handling depends on
        /// get_Item.
        /// </summary>
        public InvoiceTradeItems.InvoiceTradeItem get_Invoice_TradeItem(int Index)
        {
            var InvoiceTradeItems = new InvoiceTradeItems(ref ZUGFeRDData.TradeItems);
            return InvoiceTradeItems.get_Item(Index);
        }

        /// <summary>
        /// Stores only the wrapped Item of the given trade item into the slot at Index. A null
        /// value or an Index outside the array throws here.
        /// </summary>
        public void set_Invoice_TradeItem(int Index, InvoiceTradeItems.InvoiceTradeItem value)
        {
            ZUGFeRDData.TradeItems[Index] = value.Item;
        }

        /// <summary>
        /// Each call returns a new wrapper over the same field, passed by ref like in
        /// get_Invoice_TradeItem, so two calls give two separate wrapper objects.
        /// </summary>
        public InvoiceTradeItems get_Invoice_TradeItems()
        {
            return new InvoiceTradeItems(ref ZUGFeRDData.TradeItems);
        }

        /// <summary>
        /// Replaces the whole TradeItems field with the wrapper's Items, so the previous items are
        /// no longer held by ZUGFeRDData. A null value throws before anything is assigned.
        /// </summary>
        public void set_Invoice_TradeItems(InvoiceTradeItems value)
        {
            ZUGFeRDData.TradeItems = value.Items;
        }
    }
}
