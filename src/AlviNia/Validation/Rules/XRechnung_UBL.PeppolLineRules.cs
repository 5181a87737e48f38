/*
 * Registers the invoice-line rules of pattern P2 and creates pattern P3. Each rule in
 * Pattern2_Part2 is added to P2 with a context path and a compiled expression, then gets named
 * variables through AddLet and checks carrying a rule id, a severity and a message. DefinePattern3
 * assigns P3 before it calls its two part methods.
 */
using System.Xml.XPath;

namespace AlviNia.Validation.Rules
{
    internal partial class XRechnung_UBL : CompiledRuleSet
    {
        private void Pattern2_Part2()
        {
            // The context matches both invoice lines and credit note lines, so these checks apply
            // to either document type.
            CompiledRule compiledRule = P2.AddRule("cac:InvoiceLine | cac:CreditNoteLine", fv.ahvf.aila);
            // The six variable names match the terms in the R120 message: quantity, price, base
            // quantity, charges and allowances.
            compiledRule.AddLet("lineExtensionAmount", fv.ahvf.ailb);
            compiledRule.AddLet("quantity", fv.ahvf.ailc);
            compiledRule.AddLet("priceAmount", fv.ahvf.aild);
            compiledRule.AddLet("baseQuantity", fv.ahvf.aile);
            compiledRule.AddLet("allowancesTotal", fv.ahvf.ailf);
            compiledRule.AddLet("chargesTotal", fv.ahvf.ailj);
            // R120 is the only check here with severity "warning". Every other check in this
            // method is raised as "fatal".
            compiledRule.AddCheck(false, "PEPPOL-EN16931-R120", "warning", "[PEPPOL-EN16931-R120]-Invoice line net amount MUST equal (Invoiced quantity * (Item net price/item price base quantity) + Sum of invoice line charge amount - sum of invoice line allowance amount", fv.ahvf.ailn);
            // R121 is raised as "fatal" although the first argument is false. The severity string, not the
            // flag, carries how serious the finding is.
            compiledRule.AddCheck(false, "PEPPOL-EN16931-R121", "fatal", "[PEPPOL-EN16931-R121]-Base quantity MUST be a positive number above zero.", fv.ahvf.ailo);
            compiledRule.AddCheck(false, "PEPPOL-EN16931-R101", "fatal", "[PEPPOL-EN16931-R101]-Element Document reference can only be used for Invoice line object", fv.ahvf.ailp);
            CompiledRule compiledRule2 = P2.AddRule("cac:Price/cac:AllowanceCharge", fv.ahvf.ailq);
            compiledRule2.AddCheck(false, "PEPPOL-EN16931-R044", "fatal", "[PEPPOL-EN16931-R044]-Charge on price level is NOT allowed. Only value 'false' allowed.", fv.ahvf.ailr);
            compiledRule2.AddCheck(false, "PEPPOL-EN16931-R046", "fatal", "[PEPPOL-EN16931-R046]-Item net price MUST equal (Gross price - Allowance amount) when gross price is provided.", fv.ahvf.ails);
            // Only a base quantity that carries a unitCode attribute matches this context, so R130
            // is not evaluated when the attribute is missing.
            CompiledRule compiledRule3 = P2.AddRule("cac:Price/cbc:BaseQuantity[@unitCode]", fv.ahvf.ailt);
            compiledRule3.AddLet("hasQuantity", fv.ahvf.ailv);
            compiledRule3.AddLet("quantity", fv.ahvf.ailw);
            compiledRule3.AddCheck(false, "PEPPOL-EN16931-R130", "fatal", "[PEPPOL-EN16931-R130]-Unit code of price base quantity MUST be same as invoiced quantity.", fv.ahvf.ailx);
        }

        private void DefinePattern3()
        {
            // P3 is assigned here before either part method is called.
            P3 = AddPattern("ubl-pattern");
            Pattern3_Part1();
            Pattern3_Part2();
        }
    }
}
