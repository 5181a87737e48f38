/*
 * Copies the header-level totals and the allowance/charge rows that a csvimporter has already
 * parsed into the invoice being built by this partial XML class. AddTotals reads named keys with
 * get_TotalsItem and turns each null into an empty string. It then calls the document builder
 * methods in a fixed order: notes, currency, references, taxes, payment terms, accounts, delivery
 * and billing data, and finally the monetary summations. The currency is settled early and stored
 * in InvoiceCurrencyCode because the summations read it later. AddAllowances walks the importer's
 * allowance rows by index. Both methods catch every exception and keep going silently, so a
 * failure midway leaves whatever was already added in place.
 */
using System;
using System.IO;
using System.Linq;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.ServiceProcess;
using System.Web;
using System.Web.Hosting;
using System.Windows;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace AlviNia
{
public partial class XML : XML._XML, iXML, System.Runtime.Serialization.ISerializable, IDisposable
{private void AddTotals(ref csvimporter importer)
{try
{if (importer!= null)
{string Currency = "";
// Notes are read as InvoiceNote1, InvoiceNote2, and so on, up to InvoiceNote100. For example, if
// notes 1 and 2 are set and note 3 is blank, two notes are added and any note 4 is ignored.
int i = 1;
do
{string InvoiceNote = "";
string InvoiceNoteCode = "";
InvoiceNote = importer.get_TotalsItem("InvoiceNote" +Conversions.ToString(i));
if (InvoiceNote== null)
InvoiceNote = "";
// The first blank or whitespace-only note ends the loop, so there must be no gaps in the note
// numbers.
if (Operators.CompareString(InvoiceNote.Trim(), "",false)== 0)
{break;
}
InvoiceNoteCode = importer.get_TotalsItem("InvoiceNoteCode" +Conversions.ToString(i));
if (InvoiceNoteCode== null)
InvoiceNoteCode = "";
Add_Invoice_Document_Note(InvoiceNote, InvoiceNoteCode);
InvoiceNote = "";
InvoiceNoteCode = "";
// Checked arithmetic cannot overflow here, because the loop stops once i passes 100.
i = checked(i + 1);
}while(!(i > 100));
// Currency is resolved in this order: the "currency" key, then the existing InvoiceCurrencyCode,
// then "EUR". InvoiceCurrencyCode receives the trimmed upper-case result. The local Currency is
// what gets passed to AddTradeTax, while InvoiceCurrencyCode is what the monetary summations use.
Currency = importer.get_TotalsItem("currency");
if (Currency== null)
Currency = "";
if (Operators.CompareString(Currency.Trim(), "",false)== 0)
{Currency = InvoiceCurrencyCode.Trim().ToUpper();
if (Currency== null)
Currency = "";
}if (Operators.CompareString(Currency.Trim(), "",false)!= 0)
{InvoiceCurrencyCode = Currency.Trim().ToUpper();
}else
{if (Operators.CompareString(Currency.Trim(), "",false)== 0)
{Currency = "EUR";
InvoiceCurrencyCode = Currency.Trim().ToUpper();
}}string val = importer.get_TotalsItem("ContractReferencedDocumentID");
if (val== null)
val = "";
// This is assigned even when the key is absent, so an empty string replaces any earlier contract
// reference.
ZUGFeRDData.TradeSettlement.ContractReferencedDocument.IssuerAssignedID = val;
string BuyerOrderReferencedDocumentID = importer.get_TotalsItem("BuyerOrderReferencedDocumentID");
if (BuyerOrderReferencedDocumentID== null)
BuyerOrderReferencedDocumentID = "";
// The buyer and seller order references are added only when their keys are non-empty, and they are
// passed with empty extra arguments.
if (Operators.CompareString(BuyerOrderReferencedDocumentID, "",false)!= 0)
AddBuyerAssignedID(BuyerOrderReferencedDocumentID, "","");
string SellerOrderReferencedDocumentID = importer.get_TotalsItem("SellerOrderReferencedDocumentID");
if (SellerOrderReferencedDocumentID== null)
SellerOrderReferencedDocumentID = "";
if (Operators.CompareString(SellerOrderReferencedDocumentID, "",false)!= 0)
AddSellerAssignedID(SellerOrderReferencedDocumentID, "","");
string DespatchAdviceReferencedDocument = importer.get_TotalsItem("DespatchAdviceReferencedDocument");
if (DespatchAdviceReferencedDocument== null)
DespatchAdviceReferencedDocument = "";
if (Operators.CompareString(DespatchAdviceReferencedDocument, "",false)!= 0)
{string DespatchAdviceReferencedDocumentDate = importer.get_TotalsItem("DespatchAdviceReferencedDocumentDate");
if (DespatchAdviceReferencedDocumentDate== null)
DespatchAdviceReferencedDocumentDate = "";
// The despatch advice is passed with format "102" even when its date is empty.
SetDespatchAdviceReferencedDocument(DespatchAdviceReferencedDocument, DespatchAdviceReferencedDocumentDate, "102");
}string LocationOfTheReferencedFile = importer.get_TotalsItem("AdditionalReferencedDocumentFilePath");
if (LocationOfTheReferencedFile== null)
LocationOfTheReferencedFile = "";
// A referenced file is attached only if the path exists on disk. A missing file is dropped without
// notice and its ID, type and name keys are never read.
if (Operators.CompareString(LocationOfTheReferencedFile.Trim(), "",false)!= 0)
{if (!(File.Exists(LocationOfTheReferencedFile)))
{LocationOfTheReferencedFile = "";
}if (Operators.CompareString(LocationOfTheReferencedFile, "",false)!= 0)
{string REFERENCEID = importer.get_TotalsItem("AdditionalReferencedDocumentFileID");
if (REFERENCEID== null)
REFERENCEID = "";
string REFERENCETYPECODE = importer.get_TotalsItem("AdditionalReferencedDocumentFileTypeCode");
if (REFERENCETYPECODE== null)
REFERENCETYPECODE = "";
string Filename = importer.get_TotalsItem("AdditionalReferencedDocumentFileName");
if (Filename== null)
Filename = "";
string FILEURI = importer.get_TotalsItem("AdditionalReferencedDocumentFileURIID");
if (FILEURI== null)
FILEURI = "";
Add_AdditionalReferencedFile(LocationOfTheReferencedFile, REFERENCEID, FILEURI, REFERENCETYPECODE, Filename, "","","","");
}}string lID = importer.get_TotalsItem("AdditionalReferencedDocumentID");
if (lID== null)
lID = "";
if (Operators.CompareString(lID.Trim(), "",false)!= 0)
{string lDocumentType = importer.get_TotalsItem("AdditionalReferencedDocumentTypeCode");
if (lDocumentType== null)
lDocumentType = "";
string ReferenceTypeCode = importer.get_TotalsItem("AdditionalReferencedDocumentReferenceTypeCode");
if (ReferenceTypeCode== null)
ReferenceTypeCode = "";
// The ID is trimmed here but the type codes are passed as read.
Add_AdditionalReferencedDocument(lID.Trim(), "", lDocumentType, "","","","","", ReferenceTypeCode, "");
}string SpecifiedProcuringProjectID = importer.get_TotalsItem("SpecifiedProcuringProjectID");
if (SpecifiedProcuringProjectID== null)
SpecifiedProcuringProjectID = "";
// Like the contract reference, both project fields are overwritten even when empty.
ZUGFeRDData.TradeSettlement.SpecifiedProcuringProject.ID = SpecifiedProcuringProjectID;
string SpecifiedProcuringProjectName = importer.get_TotalsItem("SpecifiedProcuringProjectName");
if (SpecifiedProcuringProjectName== null)
SpecifiedProcuringProjectName = "";
ZUGFeRDData.TradeSettlement.SpecifiedProcuringProject.Name = SpecifiedProcuringProjectName;
string PrecedingInvoiceNumber = importer.get_TotalsItem("PrecedingInvoiceNumber");
if (PrecedingInvoiceNumber== null)
PrecedingInvoiceNumber = "";
string PrecedingInvoiceDate = importer.get_TotalsItem("PrecedingInvoiceDate");
if (PrecedingInvoiceDate== null)
PrecedingInvoiceDate = "";
string lPrecedingInvoiceDateFormat = "";
// The date format "102" is only attached when a preceding invoice date is present, so an empty
// date also gets an empty format.
if (Operators.CompareString(PrecedingInvoiceDate.Trim(), "",false)!= 0)
{lPrecedingInvoiceDateFormat = "102";
}if (PrecedingInvoiceNumber== null)
PrecedingInvoiceNumber = "";
if (PrecedingInvoiceDate== null)
PrecedingInvoiceDate = "";
// Either the number or the date alone is enough to add the preceding-invoice reference. The
// non-short-circuit | evaluates both comparisons.
if (Operators.CompareString(PrecedingInvoiceNumber, "",false)!= 0 | Operators.CompareString(PrecedingInvoiceDate, "",false)!= 0)
{AddInvoiceReferencedDocument(PrecedingInvoiceNumber, "", PrecedingInvoiceDate, lPrecedingInvoiceDateFormat);
}string PaymentReferenceItem = importer.get_TotalsItem("PaymentReference");
if (PaymentReferenceItem== null)
PaymentReferenceItem = "";
// The values read from here onward are applied further down, after the taxes and payment terms.
string DeliverydateItem = importer.get_TotalsItem("DeliveryDate");
if (DeliverydateItem== null)
DeliverydateItem = "";
string CreditorReferenceIDItem = importer.get_TotalsItem("CreditorReferenceID");
if (CreditorReferenceIDItem== null)
CreditorReferenceIDItem = "";
string InvoiceReferencedDocument = importer.get_TotalsItem("InvoiceReferencedDocument");
if (InvoiceReferencedDocument== null)
InvoiceReferencedDocument = "";
string InvoiceReferencedDocumentDate = importer.get_TotalsItem("InvoiceReferencedDocumentDate");
if (InvoiceReferencedDocumentDate== null)
InvoiceReferencedDocumentDate = "";
string BillingPeriodStart = importer.get_TotalsItem("BillingPeriodStart");
if (BillingPeriodStart== null)
BillingPeriodStart = "";
string BillingPeriodEnd = importer.get_TotalsItem("BillingPeriodEnd");
if (BillingPeriodEnd== null)
BillingPeriodEnd = "";
string DeliveryNoteDate = importer.get_TotalsItem("DeliveryNoteDate");
if (DeliveryNoteDate== null)
DeliveryNoteDate = "";
string DeliveryNote = importer.get_TotalsItem("DeliveryNote");
if (DeliveryNote== null)
DeliveryNote = "";
string TAXTypeCode = importer.get_TotalsItem("TAXTypeCode");
if (TAXTypeCode== null)
TAXTypeCode = "";
string TAXCategoryCode = importer.get_TotalsItem("TAXCategoryCode");
if (TAXCategoryCode== null)
TAXCategoryCode = "";
string TAXExemptionReason = importer.get_TotalsItem("TAXExemptionReason");
if (TAXExemptionReason== null)
TAXExemptionReason = "";
string TAXExemptionReasonCode = importer.get_TotalsItem("TAXExemptionReasonCode");
if (TAXExemptionReasonCode== null)
TAXExemptionReasonCode = "";
string TAXCalculatedAmount = importer.get_TotalsItem("TAXCalculatedAmount");
if (TAXCalculatedAmount== null)
TAXCalculatedAmount = "";
// Blank header tax amounts become "0" so that the check below can compare them against a literal
// zero.
if (Operators.CompareString(TAXCalculatedAmount.Trim(), "",false)== 0)
{TAXCalculatedAmount = "0";
}string TAXBasisAmount = importer.get_TotalsItem("TAXBasisAmount");
if (TAXBasisAmount== null)
TAXBasisAmount = "";
if (Operators.CompareString(TAXBasisAmount.Trim(), "",false)== 0)
{TAXBasisAmount = "0";
}string TAXRateApplicablePercent = importer.get_TotalsItem("TAXRateApplicablePercent");
if (TAXRateApplicablePercent== null)
TAXRateApplicablePercent = "";
// Since & binds tighter than | and | binds tighter than &&, the condition below is (rate | basis |
// amount non-empty) && (rate | basis | amount not "0"). The first group is always true after the
// defaulting, so a tax line is added when any of the three differs from the exact text "0". For
// example, rate "19" with the other two at "0" is added. "0.00" also counts as different from "0".
if (Operators.CompareString(TAXRateApplicablePercent.Trim(), "",false)== 0)
{TAXRateApplicablePercent = "0";
}if (Operators.CompareString(TAXRateApplicablePercent, "",false)!= 0 | Operators.CompareString(TAXBasisAmount, "",false)!= 0 | Operators.CompareString(TAXCalculatedAmount, "",false)!= 0 && Operators.CompareString(TAXRateApplicablePercent, "0",false)!= 0 | Operators.CompareString(TAXBasisAmount, "0",false)!= 0 | Operators.CompareString(TAXCalculatedAmount, "0",false)!= 0)
{AddTradeTax(TAXCalculatedAmount.Trim(), Currency, TAXBasisAmount.Trim(), Currency, TAXTypeCode.Trim().ToUpper(), TAXCategoryCode.Trim().ToUpper(), TAXRateApplicablePercent.Trim(), TAXExemptionReason.Trim(),"","","", TAXExemptionReasonCode.Trim());
}int l = 1;
// Extra tax lines come from the suffixed keys TAXCalculatedAmount1..10 and their companions.
// Unlike the header tax fields, blanks here are not replaced with "0".
do
{bool lError = false;
string lTAXCalculatedAmount = importer.get_TotalsItem("TAXCalculatedAmount" +Conversions.ToString(l));
string lTAXRateApplicablePercent = importer.get_TotalsItem("TAXRateApplicablePercent" +Conversions.ToString(l));
string lTAXBasisAmount = importer.get_TotalsItem("TAXBasisAmount" +Conversions.ToString(l));
string lTAXTypeCode = importer.get_TotalsItem("TAXTypeCode" +Conversions.ToString(l));
string lTAXCategoryCode = importer.get_TotalsItem("TAXCategoryCode" +Conversions.ToString(l));
string lTAXExemptionReason = importer.get_TotalsItem("TAXExemptionReason" +Conversions.ToString(l));
string lTAXExemptionReasonCode = importer.get_TotalsItem("TAXExemptionReasonCode" +Conversions.ToString(l));
if (lTAXRateApplicablePercent== null)
lTAXRateApplicablePercent = "";
if (lTAXTypeCode== null)
lTAXTypeCode = "";
if (lTAXCategoryCode== null)
lTAXCategoryCode = "";
if (lTAXCalculatedAmount== null)
lTAXCalculatedAmount = "";
if (lTAXBasisAmount== null)
lTAXBasisAmount = "";
if (lTAXExemptionReason== null)
lTAXExemptionReason = "";
if (lTAXExemptionReasonCode== null)
lTAXExemptionReasonCode = "";
// lError is set when any of rate, type, category, calculated amount, basis or exemption reason has
// content. An exemption reason code on its own does not count, so a row holding only that code
// ends the loop.
if (Operators.CompareString(lTAXRateApplicablePercent.Trim(), "",false)!= 0)
{lError = true;
}if (Operators.CompareString(lTAXTypeCode.Trim(), "",false)!= 0)
{lError = true;
}if (Operators.CompareString(lTAXCategoryCode.Trim(), "",false)!= 0)
{lError = true;
}if (Operators.CompareString(lTAXCalculatedAmount.Trim(), "",false)!= 0)
{lError = true;
}if (Operators.CompareString(lTAXBasisAmount.Trim(), "",false)!= 0)
{lError = true;
}if (Operators.CompareString(lTAXExemptionReason.Trim(), "",false)!= 0)
{lError = true;
}if (Operators.CompareString(lTAXRateApplicablePercent.Trim(), "",false)!= 0)
{lError = true;
}if (!lError)
{break;
}AddTradeTax(lTAXCalculatedAmount.Trim(), Currency, lTAXBasisAmount.Trim(), Currency, lTAXTypeCode.Trim().ToUpper(), lTAXCategoryCode.Trim().ToUpper(), lTAXRateApplicablePercent.Trim(), lTAXExemptionReason.Trim(),"","","", lTAXExemptionReasonCode.Trim());
// With rows 1 and 2 filled and row 3 empty, two tax lines are added after the header one. At most
// ten are added.
l = checked(l + 1);
}while(!(l > 10));
string DirectDebitMandateIDItem = importer.get_TotalsItem("DirectDebitMandateID");
if (DirectDebitMandateIDItem== null)
DirectDebitMandateIDItem = "";
string PaymentTermsItem = importer.get_TotalsItem("PaymentTerms");
if (PaymentTermsItem== null)
PaymentTermsItem = "";
if (Operators.CompareString(PaymentTermsItem.Trim(), "",false)!= 0)
{PaymentTermsItem = PaymentTermsItem.Trim();
// When the terms contain the "#SKONTO#" marker and do not end in a line break, one is appended. It
// uses the break style already found in the text and defaults to CRLF. For example, "2%
// #SKONTO#DAYS=10" gains a trailing "\r\n".
if (PaymentTermsItem.Contains("#") && PaymentTermsItem.Contains("#") && PaymentTermsItem.Contains("#SKONTO#") && !(PaymentTermsItem.EndsWith("\r\n") || PaymentTermsItem.EndsWith("\r") || PaymentTermsItem.EndsWith("\n")))
{if (PaymentTermsItem.Contains("\r\n"))
{PaymentTermsItem = PaymentTermsItem + "\r\n";
}else if (PaymentTermsItem.Contains("\r"))
{PaymentTermsItem += "\r";
}else if (PaymentTermsItem.Contains("\n"))
{PaymentTermsItem += "\n";
}else
{PaymentTermsItem +="\r\n";
}}}string DueDateStr = importer.get_TotalsItem("DueDate");
if (DueDateStr== null)
DueDateStr = "";
// The word "today", in any case and with surrounding spaces, is replaced by the current local date
// in yyyyMMdd form.
if (Operators.CompareString(DueDateStr.Trim(), "",false)!= 0 && Operators.CompareString(DueDateStr.Trim().ToLower(), "today",false)== 0)
{DateTime DueDate = DateAndTime.Now;
DueDateStr = DueDate.ToString( "yyyyMMdd");
// The resolved date is also written back into the importer, so later reads of "DueDate" see the
// concrete date instead of "today".
importer.set_TotalsItem( "DueDate", DueDateStr);
}AddTradePaymentTerms(PaymentTermsItem,DueDateStr, TodayDate.Document_DateFormat, DirectDebitMandateIDItem,"","","","","");
// AddTradePaymentTerms is called unconditionally just above, even with empty terms and no due
// date. The date format comes from TodayDate, not from a fixed "102".
string AccountingAccount = importer.get_TotalsItem("AccountingAccount");
if (AccountingAccount== null)
AccountingAccount = "";
string AccountingAccountTypecode = importer.get_TotalsItem("AccountingAccountTypecode");
if (AccountingAccountTypecode== null)
AccountingAccountTypecode = "";
// When the typecode key is blank, the alternate key spelled "AccountingAccountTypeocde" is read
// instead, so input using either spelling is accepted.
if (Operators.CompareString(AccountingAccountTypecode.Trim(), "",false)== 0)
{AccountingAccountTypecode = importer.get_TotalsItem("AccountingAccountTypeocde");
if (AccountingAccountTypecode== null)
AccountingAccountTypecode = "";
}if (Operators.CompareString(AccountingAccount.Trim(), "",false)!= 0)
{AddReceivableSpecifiedTradeAccountingAccount(AccountingAccount.Trim(), AccountingAccountTypecode.Trim());
}if (DeliveryNote!= null && Operators.CompareString(DeliveryNote.Trim(), "",false)!= 0)
{if (DeliveryNoteDate== null)
DeliveryNoteDate = "";
// A delivery note gets format "102" only when its date is non-blank. Otherwise both the date and
// the format are passed empty.
string DeliveryNoteDateFormat = "102";
if (DeliveryNoteDate== null)
DeliveryNoteDate = "";
if (Operators.CompareString(DeliveryNoteDate.Trim(), "",false)== 0)
{DeliveryNoteDate = "";
DeliveryNoteDateFormat = "";
}AddDeliveryNote(DeliveryNote, DeliveryNoteDate, DeliveryNoteDateFormat,"");
}if (InvoiceReferencedDocument== null)
InvoiceReferencedDocument = "";
// This is a second route to AddInvoiceReferencedDocument, separate from the preceding-invoice one
// above. If both sets of keys are filled, two references are added.
if (Operators.CompareString(InvoiceReferencedDocument, "",false)!= 0)
{string InvoiceReferencedDocumentDateFormat = "";
if (Operators.CompareString(InvoiceReferencedDocumentDate.Trim(), "",false)!= 0)
{InvoiceReferencedDocumentDateFormat = "102";
}AddInvoiceReferencedDocument(InvoiceReferencedDocument, "", InvoiceReferencedDocumentDate, InvoiceReferencedDocumentDateFormat);
}if (DeliverydateItem== null)
DeliverydateItem = "";
// The delivery date is only stored when present, replacing ActualDeliveryDate with format "102".
if (Operators.CompareString(DeliverydateItem.Trim(), "",false)!= 0)
{iXML.DocumentDate defaultir;
defaultir.Document_Date = DeliverydateItem.Trim();
defaultir.Document_DateFormat = "102";
ActualDeliveryDate = defaultir;
}if (BillingPeriodStart== null)
BillingPeriodStart = "";
if (BillingPeriodEnd== null)
BillingPeriodEnd = "";
// A billing period is written only when both start and end are non-blank. One bound alone is
// ignored.
if (Operators.CompareString(BillingPeriodStart.Trim(), "",false)!= 0 & Operators.CompareString(BillingPeriodEnd.Trim(), "",false)!= 0)
{WriteBillingPeriod(BillingPeriodStart, BillingPeriodEnd, "102");
}string LineTotalAmount = importer.get_TotalsItem("LineTotalAmount");
if (LineTotalAmount== null)
LineTotalAmount = "";
// Each of the nine summation amounts is always emitted. A blank becomes "0.00", and
// NormalizeAmount rewrites the string in place to two decimals before it is added with
// InvoiceCurrencyCode. This is why the currency must be settled before this point.
if (Operators.CompareString(LineTotalAmount.Trim(), "",false)== 0)
{LineTotalAmount = "0.00";
}NormalizeAmount(ref LineTotalAmount, 2, false);
AddMonetarySummation(LineTotalAmount, iXML.SummationType.LineTotalAmount, InvoiceCurrencyCode);
string ChargeTotalAmount = importer.get_TotalsItem("ChargeTotalAmount");
if (ChargeTotalAmount== null)
ChargeTotalAmount = "";
if (Operators.CompareString(ChargeTotalAmount.Trim(), "",false)== 0)
{ChargeTotalAmount = "0.00";
}NormalizeAmount(ref ChargeTotalAmount, 2, false);
AddMonetarySummation(ChargeTotalAmount, iXML.SummationType.ChargeTotalAmount, InvoiceCurrencyCode);
string AllowanceTotalAmount = importer.get_TotalsItem("AllowanceTotalAmount");
if (AllowanceTotalAmount== null)
AllowanceTotalAmount = "";
if (Operators.CompareString(AllowanceTotalAmount.Trim(), "",false)== 0)
{AllowanceTotalAmount = "0.00";
}NormalizeAmount(ref AllowanceTotalAmount, 2, false);
AddMonetarySummation(AllowanceTotalAmount, iXML.SummationType.AllowanceTotalAmount, InvoiceCurrencyCode);
string TaxBasisTotalAmount = importer.get_TotalsItem("TaxBasisTotalAmount");
if (TaxBasisTotalAmount== null)
TaxBasisTotalAmount = "";
if (Operators.CompareString(TaxBasisTotalAmount.Trim(), "",false)== 0)
{TaxBasisTotalAmount = "0.00";
}NormalizeAmount(ref TaxBasisTotalAmount, 2, false);
AddMonetarySummation(TaxBasisTotalAmount, iXML.SummationType.TaxBasisTotalAmount, InvoiceCurrencyCode);
string TaxTotalAmount = importer.get_TotalsItem("TaxTotalAmount");
if (TaxTotalAmount== null)
TaxTotalAmount = "";
if (Operators.CompareString(TaxTotalAmount.Trim(), "",false)== 0)
{TaxTotalAmount = "0.00";
}NormalizeAmount(ref TaxTotalAmount, 2, false);
AddMonetarySummation(TaxTotalAmount, iXML.SummationType.TaxTotalAmount, InvoiceCurrencyCode);
string RoundingAmount = importer.get_TotalsItem("RoundingAmount");
if (RoundingAmount== null)
RoundingAmount = "";
if (Operators.CompareString(RoundingAmount.Trim(), "",false)== 0)
{RoundingAmount = "0.00";
}NormalizeAmount(ref RoundingAmount, 2, false);
AddMonetarySummation(RoundingAmount, iXML.SummationType.RoundingAmount, InvoiceCurrencyCode);
string GrandTotalAmountItem = importer.get_TotalsItem("GrandTotalAmount");
if (GrandTotalAmountItem== null)
GrandTotalAmountItem = "";
if (Operators.CompareString(GrandTotalAmountItem.Trim(), "",false)== 0)
{GrandTotalAmountItem = "0.00";
}NormalizeAmount(ref GrandTotalAmountItem, 2, false);
AddMonetarySummation(GrandTotalAmountItem, iXML.SummationType.GrandTotalAmount, InvoiceCurrencyCode);
string TotalPrepaidAmountItem = importer.get_TotalsItem("TotalPrepaidAmount");
if (TotalPrepaidAmountItem== null)
TotalPrepaidAmountItem = "";
if (Operators.CompareString(TotalPrepaidAmountItem.Trim(), "",false)== 0)
{TotalPrepaidAmountItem = "0.00";
}NormalizeAmount(ref TotalPrepaidAmountItem, 2, false);
AddMonetarySummation(TotalPrepaidAmountItem, iXML.SummationType.TotalPrepaidAmount, InvoiceCurrencyCode);
string DuePayableAmountItem = importer.get_TotalsItem("DuePayableAmount");
if (DuePayableAmountItem== null)
DuePayableAmountItem = "";
if (Operators.CompareString(DuePayableAmountItem.Trim(), "",false)== 0)
{DuePayableAmountItem = "0.00";
}NormalizeAmount(ref DuePayableAmountItem, 2, false);
AddMonetarySummation(DuePayableAmountItem, iXML.SummationType.DuePayableAmount, InvoiceCurrencyCode);
// Payment and creditor references are only set when non-blank, so unlike the contract reference
// they never overwrite an existing value with an empty one.
if (PaymentReferenceItem!= null && Operators.CompareString(PaymentReferenceItem.Trim(), "",false)!= 0)
ZUGFeRDData.TradeSettlement.PaymentReference = PaymentReferenceItem.Trim();
if (CreditorReferenceIDItem!= null && Operators.CompareString(CreditorReferenceIDItem.Trim(), "",false)!= 0)
ZUGFeRDData.TradeSettlement.CreditorReferenceID = CreditorReferenceIDItem.Trim();
}}catch(Exception exception)
{ProjectData.SetProjectError(exception);
Exception ex =exception;
ProjectData.ClearProjectError();
}}private void AddAllowances(ref csvimporter importer)
{try
{if (importer!= null && importer.AllowanceItemCount> 0)
{int lTradeAllowanceChargeCount = importer.AllowanceItemCount;
int i = 1;
while(i <= lTradeAllowanceChargeCount)
{bool lChargeIndicator = false;
string lCalculationPercentStr = importer.get_AllowanceItem("calculationpercent", i);
string lChargeIndicatorStr = importer.get_AllowanceItem("chargeindicator", i);
string lBasisAmountStr = importer.get_AllowanceItem("basisamount", i);
string lActualAmountStr = importer.get_AllowanceItem("actualamount", i);
string lReasonStr = importer.get_AllowanceItem("reason", i);
string TaxTypeCode = importer.get_AllowanceItem("taxtypecode", i);
string TaxCategoryCode = importer.get_AllowanceItem("taxcategorycode", i);
string TaxPercent = importer.get_AllowanceItem("taxpercent", i);
string lReasonCode = importer.get_AllowanceItem("reasoncode", i);
string lAllowanceExemptionReason= importer.get_AllowanceItem("exemptionreason", i);
string lAllowanceExemptionReasonCode= importer.get_AllowanceItem("exemptionreasoncode", i);
if (lReasonCode== null)
lReasonCode = "";
if (lAllowanceExemptionReason== null)
lAllowanceExemptionReason = "";
if (lAllowanceExemptionReasonCode== null)
lAllowanceExemptionReasonCode = "";
if (lChargeIndicatorStr== null)
lChargeIndicatorStr = "";
if (lCalculationPercentStr== null)
lCalculationPercentStr = "";
if (lBasisAmountStr== null)
lBasisAmountStr = "";
if (lActualAmountStr== null)
lActualAmountStr = "";
if (lReasonStr== null)
lReasonStr = "";
if (TaxTypeCode== null)
TaxTypeCode = "";
if (TaxCategoryCode== null)
TaxCategoryCode = "";
if (TaxPercent== null)
TaxPercent = "";
// Only a trimmed "1" marks a charge. Any other value, including blank, makes the row an allowance.
if (Operators.CompareString(lChargeIndicatorStr.Trim(), "1",false)== 0)
{lChargeIndicator = true;
}else
{lChargeIndicatorStr = "0";
lChargeIndicator = false;
}if (Operators.CompareString(lReasonStr.Trim(), "",false)!= 0)
{int tradeAllowanceChargeCount = TradeAllowanceCharges;
AddTradeAllowanceCharge(lChargeIndicator, lBasisAmountStr.Trim(),"", lActualAmountStr.Trim(),"", TaxTypeCode.Trim(), TaxCategoryCode.Trim(), TaxPercent.Trim(), lReasonStr.Trim(), lCalculationPercentStr.Trim(), lReasonCode.Trim(),"");
// The exemption reason or code is applied, using index -1, only if the add actually raised
// TradeAllowanceCharges. A row the builder did not accept gets no exemption.
if (Operators.CompareString(lAllowanceExemptionReason.Trim(), "",false)!= 0 || Operators.CompareString(lAllowanceExemptionReasonCode.Trim(), "",false)!= 0)
{if (TradeAllowanceCharges > tradeAllowanceChargeCount)
{SetTradeAllowanceChargeExemption(-1, lAllowanceExemptionReason.Trim(), lAllowanceExemptionReasonCode.Trim());
}}}i = checked(i + 1);
}}}catch(Exception exception)
{ProjectData.SetProjectError(exception);
// As in AddTotals, an exception ends the remaining rows silently, and the rows already added stay
// in the document.
Exception ex =exception;
ProjectData.ClearProjectError();
}}}
}
