/*
 * Copies buyer, seller, ship-to and ship-from party details from a csvimporter into this XML
 * object. addbuyerseller reads named items through get_BuyerItem or get_SellerItem and turns null
 * into an empty string. It assigns a value to the matching property or Add method only when its
 * trimmed text is not empty, so a blank column leaves the earlier value untouched.
 * adddelivertofrom reads a smaller set of items through get_DeliverToItem or get_DeliverFromItem
 * and passes all of them, empty or not, to one WriteShipToTradeParty or WriteShipFromTradeParty
 * call. Both methods do nothing for a null importer and swallow any exception, so a failure part
 * way leaves the fields set so far in place.
 */
using System.Windows.Forms;
using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Security.Cryptography.X509Certificates;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Resources;
using System.Security;
using System.Runtime.Serialization;

namespace AlviNia
{
    public partial class XML : XML._XML, iXML, ISerializable, IDisposable
    {
        /// <summary>
        /// Fills the buyer party when buyerOrSeller is true and the seller party when it is false.
        /// The two branches read the same item names. They differ only in the getter, the target
        /// members and the flag passed to AddPaymentMeans and set_URIUniversalCommunication.
        /// importer is passed by ref but is never reassigned here.
        /// </summary>
        private void addbuyerseller(ref csvimporter importer, bool buyerOrSeller)
        {
            // An exception thrown by an importer getter or a setter ends the method early, and the
            // catch below swallows it. Fields assigned before the failing step stay set, and the
            // later ones are skipped.
            try
            {
                // A null importer makes the method a no-op rather than an error.
                if (importer != null)
                {
                    // Every local starts as an empty string, so each one is a non-null string
                    // whether or not the chosen branch reads its item.
                    string globalId = "";
                    string globalIdScheme = "";
                    string id = "";
                    string name = "";
                    string personName = "";
                    string street1 = "";
                    string street2 = "";
                    string postCode = "";
                    string street3 = "";
                    string city = "";
                    string phone = "";
                    string fax = "";
                    string state = "";
                    string country = "";
                    string email = "";
                    string vat = "";
                    string department = "";
                    string iban = "";
                    string bic = "";
                    string bankName = "";
                    string paymentDescription = "";
                    string paymentMeans = "";
                    string accountName = "";
                    string directDebitId = "";
                    string directDebitAgencyId = "";
                    string tax = "";
                    // One party is handled per call, so filling both buyer and seller takes two
                    // calls, one with true and one with false.
                    if (buyerOrSeller)
                    {
                        // Every item follows the same pattern: read it, replace null with an empty
                        // string so Trim cannot throw, and act only when the trimmed text is
                        // non-empty.
                        globalId = importer.get_BuyerItem("globalid");
                        if (globalId == null)
                        {
                            globalId = "";
                        }
                        // CompareString with textCompare false is an ordinal comparison, and a
                        // result of 0 against an empty string means the value is blank. A global
                        // id of only spaces, such as "   ", trims to empty, so the scheme is not
                        // read and AddBuyerGlobalID is not called.
                        if (Operators.CompareString(globalId.Trim(), "", false) != 0)
                        {
                            // The scheme item is looked up only inside this branch, so a
                            // globalidscheme given without a global id is ignored.
                            globalIdScheme = importer.get_BuyerItem("globalidscheme");
                            if (globalIdScheme == null)
                            {
                                globalIdScheme = "";
                            }
                            // A blank scheme falls back to "0088". For example, globalid
                            // "4000001123452" with an empty globalidscheme leads to
                            // AddBuyerGlobalID("4000001123452", "0088"). The id is passed with its
                            // original spacing, because only the test uses Trim.
                            if (Operators.CompareString(globalIdScheme.Trim(), "", false) == 0)
                            {
                                globalIdScheme = "0088";
                            }
                            this.AddBuyerGlobalID(globalId, globalIdScheme);
                        }
                        // A blank id leaves BuyerID at whatever value it already had, so an
                        // earlier assignment survives an empty column.
                        id = importer.get_BuyerItem("id");
                        if (id == null)
                        {
                            id = "";
                        }
                        if (Operators.CompareString(id.Trim(), "", false) != 0)
                        {
                            this.BuyerID = id;
                        }
                        // All the bank items are read before the test below, whatever their
                        // values, because AddPaymentMeans takes them together in one call.
                        iban = importer.get_BuyerItem("iban");
                        if (iban == null)
                        {
                            iban = "";
                        }
                        bic = importer.get_BuyerItem("bic");
                        if (bic == null)
                        {
                            bic = "";
                        }
                        // paymentmeans and paymentdescription are not checked for blanks; they are
                        // used only when the IBAN/BIC test below passes.
                        paymentMeans = importer.get_BuyerItem("paymentmeans");
                        if (paymentMeans == null)
                        {
                            paymentMeans = "";
                        }
                        paymentDescription = importer.get_BuyerItem("paymentdescription");
                        if (paymentDescription == null)
                        {
                            paymentDescription = "";
                        }
                        bankName = importer.get_BuyerItem("bankname");
                        if (bankName == null)
                        {
                            bankName = "";
                        }
                        // These two item names are looked up exactly as written, in mixed case,
                        // unlike the lower-case names used elsewhere.
                        directDebitId = importer.get_BuyerItem("directdebitID");
                        if (directDebitId == null)
                        {
                            directDebitId = "";
                        }
                        directDebitAgencyId = importer.get_BuyerItem("DirectDebitAgencyID");
                        if (directDebitAgencyId == null)
                        {
                            directDebitAgencyId = "";
                        }
                        accountName = importer.get_BuyerItem("accountname");
                        if (accountName == null)
                        {
                            accountName = "";
                        }
                        // The non-short-circuit | evaluates both comparisons, and a non-blank IBAN
                        // or a non-blank BIC is enough on its own. For example, iban "" with bic
                        // "ABCDEFGH" still calls AddPaymentMeans, with an empty IBAN argument.
                        if (Operators.CompareString(iban.Trim(), "", false) != 0 | Operators.CompareString(bic.Trim(), "", false) != 0)
                        {
                            // The fifth and seventh arguments are always empty strings here, and
                            // true marks the buyer side. paymentMeans, accountName and the
                            // direct-debit values are passed even when blank.
                            this.AddPaymentMeans(paymentMeans, paymentDescription, iban, accountName, "", bic, "", bankName, true, directDebitId, directDebitAgencyId);
                        }
                        name = importer.get_BuyerItem("name");
                        if (name == null)
                        {
                            name = "";
                        }
                        if (Operators.CompareString(name.Trim(), "", false) != 0)
                        {
                            // Values are stored untrimmed. A name column of "  Example Ltd "
                            // passes the blank test and is assigned with its surrounding spaces.
                            this.BuyerName = name;
                        }
                        personName = importer.get_BuyerItem("personname");
                        if (personName == null)
                        {
                            personName = "";
                        }
                        if (Operators.CompareString(personName.Trim(), "", false) != 0)
                        {
                            this.BuyerPersonalName = personName;
                        }
                        department = importer.get_BuyerItem("department");
                        if (department == null)
                        {
                            department = "";
                        }
                        if (Operators.CompareString(department.Trim(), "", false) != 0)
                        {
                            this.BuyerDepartment = department;
                        }
                        // Each street line is tested and set on its own, so street2 can be
                        // assigned while street1 stays untouched.
                        street1 = importer.get_BuyerItem("street1");
                        if (street1 == null)
                        {
                            street1 = "";
                        }
                        if (Operators.CompareString(street1.Trim(), "", false) != 0)
                        {
                            this.BuyerAddressLine1 = street1;
                        }
                        street2 = importer.get_BuyerItem("street2");
                        if (street2 == null)
                        {
                            street2 = "";
                        }
                        if (Operators.CompareString(street2.Trim(), "", false) != 0)
                        {
                            this.BuyerAddressLine2 = street2;
                        }
                        street3 = importer.get_BuyerItem("street3");
                        if (street3 == null)
                        {
                            street3 = "";
                        }
                        if (Operators.CompareString(street3.Trim(), "", false) != 0)
                        {
                            this.BuyerAddressLine3 = street3;
                        }
                        // City, country, state and postcode follow the same rule: a blank column
                        // keeps the current property value rather than clearing it.
                        city = importer.get_BuyerItem("city");
                        if (city == null)
                        {
                            city = "";
                        }
                        if (Operators.CompareString(city.Trim(), "", false) != 0)
                        {
                            this.BuyerCity = city;
                        }
                        country = importer.get_BuyerItem("country");
                        if (country == null)
                        {
                            country = "";
                        }
                        if (Operators.CompareString(country.Trim(), "", false) != 0)
                        {
                            this.BuyerCountry = country;
                        }
                        state = importer.get_BuyerItem("state");
                        if (state == null)
                        {
                            state = "";
                        }
                        if (Operators.CompareString(state.Trim(), "", false) != 0)
                        {
                            this.BuyerState = state;
                        }
                        postCode = importer.get_BuyerItem("postcode");
                        if (postCode == null)
                        {
                            postCode = "";
                        }
                        if (Operators.CompareString(postCode.Trim(), "", false) != 0)
                        {
                            this.BuyerPostCode = postCode;
                        }
                        phone = importer.get_BuyerItem("phone");
                        if (phone == null)
                        {
                            phone = "";
                        }
                        if (Operators.CompareString(phone.Trim(), "", false) != 0)
                        {
                            this.BuyerTelephone = phone;
                        }
                        fax = importer.get_BuyerItem("fax");
                        if (fax == null)
                        {
                            fax = "";
                        }
                        if (Operators.CompareString(fax.Trim(), "", false) != 0)
                        {
                            this.BuyerFAX = fax;
                        }
                        email = importer.get_BuyerItem("email");
                        if (email == null)
                        {
                            email = "";
                        }
                        // A non-blank email is written twice, once to BuyerEmail and once through
                        // set_URIUniversalCommunication with "EM". Here the flag is false, and the
                        // seller branch passes true.
                        if (Operators.CompareString(email.Trim(), "", false) != 0)
                        {
                            this.BuyerEmail = email;
                            this.set_URIUniversalCommunication(email, "EM", false);
                        }
                        vat = importer.get_BuyerItem("vat");
                        if (vat == null)
                        {
                            vat = "";
                        }
                        // vat and tax are separate items. Each non-blank one makes its own
                        // AddBuyerTAX call, with "VA" for vat and "FC" for tax, so a row holding
                        // both calls AddBuyerTAX twice.
                        if (Operators.CompareString(vat.Trim(), "", false) != 0)
                        {
                            this.AddBuyerTAX(vat, "VA");
                        }
                        tax = importer.get_BuyerItem("tax");
                        if (tax == null)
                        {
                            tax = "";
                        }
                        if (Operators.CompareString(tax.Trim(), "", false) != 0)
                        {
                            this.AddBuyerTAX(tax, "FC");
                        }
                    }
                    else
                    {
                        // The seller branch uses the same item names and the same null, trim and
                        // blank rules as the buyer branch, reading through get_SellerItem and
                        // writing to the Seller members.
                        globalId = importer.get_SellerItem("globalid");
                        if (globalId == null)
                        {
                            globalId = "";
                        }
                        if (Operators.CompareString(globalId.Trim(), "", false) != 0)
                        {
                            globalIdScheme = importer.get_SellerItem("globalidscheme");
                            if (globalIdScheme == null)
                            {
                                globalIdScheme = "";
                            }
                            // As for the buyer, a blank scheme defaults to "0088" before
                            // AddSellerGlobalID is called.
                            if (Operators.CompareString(globalIdScheme.Trim(), "", false) == 0)
                            {
                                globalIdScheme = "0088";
                            }
                            this.AddSellerGlobalID(globalId, globalIdScheme);
                        }
                        id = importer.get_SellerItem("id");
                        if (id == null)
                        {
                            id = "";
                        }
                        if (Operators.CompareString(id.Trim(), "", false) != 0)
                        {
                            this.SellerID = id;
                        }
                        iban = importer.get_SellerItem("iban");
                        if (iban == null)
                        {
                            iban = "";
                        }
                        bic = importer.get_SellerItem("bic");
                        if (bic == null)
                        {
                            bic = "";
                        }
                        // The seller reads bankname before paymentmeans and the direct-debit
                        // items. This differs from the buyer read order, but all of them are read
                        // before the test below, so the order has no effect.
                        bankName = importer.get_SellerItem("bankname");
                        if (bankName == null)
                        {
                            bankName = "";
                        }
                        paymentMeans = importer.get_SellerItem("paymentmeans");
                        if (paymentMeans == null)
                        {
                            paymentMeans = "";
                        }
                        directDebitId = importer.get_SellerItem("directdebitID");
                        if (directDebitId == null)
                        {
                            directDebitId = "";
                        }
                        directDebitAgencyId = importer.get_SellerItem("DirectDebitAgencyID");
                        if (directDebitAgencyId == null)
                        {
                            directDebitAgencyId = "";
                        }
                        paymentDescription = importer.get_SellerItem("paymentdescription");
                        if (paymentDescription == null)
                        {
                            paymentDescription = "";
                        }
                        accountName = importer.get_SellerItem("accountname");
                        if (accountName == null)
                        {
                            accountName = "";
                        }
                        // This is the same either-or test on IBAN and BIC as in the buyer branch.
                        if (Operators.CompareString(iban.Trim(), "", false) != 0 | Operators.CompareString(bic.Trim(), "", false) != 0)
                        {
                            // Here false marks the seller side; it is the only argument that
                            // differs from the buyer call.
                            this.AddPaymentMeans(paymentMeans, paymentDescription, iban, accountName, "", bic, "", bankName, false, directDebitId, directDebitAgencyId);
                        }
                        name = importer.get_SellerItem("name");
                        if (name == null)
                        {
                            name = "";
                        }
                        if (Operators.CompareString(name.Trim(), "", false) != 0)
                        {
                            this.SellerName = name;
                        }
                        personName = importer.get_SellerItem("personname");
                        if (personName == null)
                        {
                            personName = "";
                        }
                        if (Operators.CompareString(personName.Trim(), "", false) != 0)
                        {
                            this.SellerPersonalName = personName;
                        }
                        department = importer.get_SellerItem("department");
                        if (department == null)
                        {
                            department = "";
                        }
                        if (Operators.CompareString(department.Trim(), "", false) != 0)
                        {
                            this.SellerDepartment = department;
                        }
                        street1 = importer.get_SellerItem("street1");
                        if (street1 == null)
                        {
                            street1 = "";
                        }
                        if (Operators.CompareString(street1.Trim(), "", false) != 0)
                        {
                            this.SellerAddressLine1 = street1;
                        }
                        street2 = importer.get_SellerItem("street2");
                        if (street2 == null)
                        {
                            street2 = "";
                        }
                        if (Operators.CompareString(street2.Trim(), "", false) != 0)
                        {
                            this.SellerAddressLine2 = street2;
                        }
                        street3 = importer.get_SellerItem("street3");
                        if (street3 == null)
                        {
                            street3 = "";
                        }
                        if (Operators.CompareString(street3.Trim(), "", false) != 0)
                        {
                            this.SellerAddressLine3 = street3;
                        }
                        city = importer.get_SellerItem("city");
                        if (city == null)
                        {
                            city = "";
                        }
                        if (Operators.CompareString(city.Trim(), "", false) != 0)
                        {
                            this.SellerCity = city;
                        }
                        country = importer.get_SellerItem("country");
                        if (country == null)
                        {
                            country = "";
                        }
                        if (Operators.CompareString(country.Trim(), "", false) != 0)
                        {
                            this.SellerCountry = country;
                        }
                        state = importer.get_SellerItem("state");
                        if (state == null)
                        {
                            state = "";
                        }
                        if (Operators.CompareString(state.Trim(), "", false) != 0)
                        {
                            this.SellerState = state;
                        }
                        postCode = importer.get_SellerItem("postcode");
                        if (postCode == null)
                        {
                            postCode = "";
                        }
                        if (Operators.CompareString(postCode.Trim(), "", false) != 0)
                        {
                            this.SellerPostCode = postCode;
                        }
                        phone = importer.get_SellerItem("phone");
                        if (phone == null)
                        {
                            phone = "";
                        }
                        if (Operators.CompareString(phone.Trim(), "", false) != 0)
                        {
                            this.SellerTelephone = phone;
                        }
                        fax = importer.get_SellerItem("fax");
                        if (fax == null)
                        {
                            fax = "";
                        }
                        if (Operators.CompareString(fax.Trim(), "", false) != 0)
                        {
                            this.SellerFAX = fax;
                        }
                        email = importer.get_SellerItem("email");
                        if (email == null)
                        {
                            email = "";
                        }
                        if (Operators.CompareString(email.Trim(), "", false) != 0)
                        {
                            this.SellerEmail = email;
                            // true selects the seller side for the "EM" communication entry, the
                            // opposite of the buyer call.
                            this.set_URIUniversalCommunication(email, "EM", true);
                        }
                        vat = importer.get_SellerItem("vat");
                        if (vat == null)
                        {
                            vat = "";
                        }
                        // As with the buyer, vat maps to "VA" and tax to "FC", and each non-blank
                        // one makes its own AddSellerTAX call.
                        if (Operators.CompareString(vat.Trim(), "", false) != 0)
                        {
                            this.AddSellerTAX(vat, "VA");
                        }
                        tax = importer.get_SellerItem("tax");
                        if (tax == null)
                        {
                            tax = "";
                        }
                        if (Operators.CompareString(tax.Trim(), "", false) != 0)
                        {
                            this.AddSellerTAX(tax, "FC");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // SetProjectError records the exception in the Visual Basic Err state, and
                // ClearProjectError resets it straight away, so the caller sees no trace of the
                // failure.
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Builds the ship-to party when Isdeliverto is true and the ship-from party when it is
        /// false, in a single write call. Unlike addbuyerseller, it does not skip blank values.
        /// Every value it reads is passed through, and the write happens even when the importer
        /// holds no delivery items.
        /// </summary>
        private void adddelivertofrom(ref csvimporter importer, bool Isdeliverto)
        {
            try
            {
                // A null importer skips the write entirely, so no ship-to or ship-from party is
                // produced.
                if (importer != null)
                {
                    string globalId = "";
                    string globalIdScheme = "";
                    string name = "";
                    string street1 = "";
                    string street2 = "";
                    string street3 = "";
                    string postCode = "";
                    string city = "";
                    string vat = "";
                    string country = "";
                    // Each branch collects its values first and then makes one write call at the
                    // end. An exception from any getter before that call means the party is not
                    // written at all.
                    if (Isdeliverto)
                    {
                        // Each item that is used is read and its null replaced with an empty
                        // string, so the write call below never receives null for these arguments.
                        globalId = importer.get_DeliverToItem("globalid");
                        if (globalId == null)
                        {
                            globalId = "";
                        }
                        // Unlike addbuyerseller, no default scheme is applied here. A blank
                        // globalidscheme is passed as an empty string along with the global id,
                        // even when the global id is blank too.
                        globalIdScheme = importer.get_DeliverToItem("globalidscheme");
                        if (globalIdScheme == null)
                        {
                            globalIdScheme = "";
                        }
                        importer.get_DeliverToItem("id");
                        name = importer.get_DeliverToItem("name");
                        if (name == null)
                        {
                            name = "";
                        }
                        importer.get_DeliverToItem("personname");
                        importer.get_DeliverToItem("department");
                        street1 = importer.get_DeliverToItem("street1");
                        if (street1 == null)
                        {
                            street1 = "";
                        }
                        street2 = importer.get_DeliverToItem("street2");
                        if (street2 == null)
                        {
                            street2 = "";
                        }
                        street3 = importer.get_DeliverToItem("street3");
                        if (street3 == null)
                        {
                            street3 = "";
                        }
                        city = importer.get_DeliverToItem("city");
                        if (city == null)
                        {
                            city = "";
                        }
                        country = importer.get_DeliverToItem("country");
                        if (country == null)
                        {
                            country = "";
                        }
                        importer.get_DeliverToItem("state");
                        postCode = importer.get_DeliverToItem("postcode");
                        if (postCode == null)
                        {
                            postCode = "";
                        }
                        importer.get_DeliverToItem("phone");
                        importer.get_DeliverToItem("fax");
                        importer.get_DeliverToItem("email");
                        vat = importer.get_DeliverToItem("vat");
                        if (vat == null)
                        {
                            vat = "";
                        }
                        importer.get_DeliverToItem("tax");
                        // The arguments are name, postcode, city, street1, street2, country, an
                        // empty string, vat, another empty string, street3, global id and scheme.
                        // street3 comes after the other address parts, so the positions must be
                        // kept when this call is changed.
                        this.WriteShipToTradeParty(name, postCode, city, street1, street2, country, "", vat, "", street3, globalId, globalIdScheme);
                    }
                    else
                    {
                        // The ship-from branch mirrors the ship-to branch item by item, reading
                        // through get_DeliverFromItem.
                        globalId = importer.get_DeliverFromItem("globalid");
                        if (globalId == null)
                        {
                            globalId = "";
                        }
                        globalIdScheme = importer.get_DeliverFromItem("globalidscheme");
                        if (globalIdScheme == null)
                        {
                            globalIdScheme = "";
                        }
                        importer.get_DeliverFromItem("id");
                        name = importer.get_DeliverFromItem("name");
                        if (name == null)
                        {
                            name = "";
                        }
                        importer.get_DeliverFromItem("personname");
                        importer.get_DeliverFromItem("department");
                        street1 = importer.get_DeliverFromItem("street1");
                        if (street1 == null)
                        {
                            street1 = "";
                        }
                        street2 = importer.get_DeliverFromItem("street2");
                        if (street2 == null)
                        {
                            street2 = "";
                        }
                        street3 = importer.get_DeliverFromItem("street3");
                        if (street3 == null)
                        {
                            street3 = "";
                        }
                        city = importer.get_DeliverFromItem("city");
                        if (city == null)
                        {
                            city = "";
                        }
                        country = importer.get_DeliverFromItem("country");
                        if (country == null)
                        {
                            country = "";
                        }
                        importer.get_DeliverFromItem("state");
                        postCode = importer.get_DeliverFromItem("postcode");
                        if (postCode == null)
                        {
                            postCode = "";
                        }
                        importer.get_DeliverFromItem("phone");
                        importer.get_DeliverFromItem("fax");
                        importer.get_DeliverFromItem("email");
                        vat = importer.get_DeliverFromItem("vat");
                        if (vat == null)
                        {
                            vat = "";
                        }
                        importer.get_DeliverFromItem("tax");
                        // This call uses the same argument layout as WriteShipToTradeParty above,
                        // with fixed empty strings in the seventh and ninth positions.
                        this.WriteShipFromTradeParty(name, postCode, city, street1, street2, country, "", vat, "", street3, globalId, globalIdScheme);
                    }
                }
            }
            catch (Exception ex)
            {
                // As in addbuyerseller, the exception is recorded and cleared at once, so a
                // failing getter or write call raises no error to the caller.
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }
    }
}
