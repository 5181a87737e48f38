/*
 * Substitutes evaluated parameter values into a check's message text. Each placeholder is the
 * parameter index wrapped in U+0001 characters, and it is replaced by that parameter's atomized
 * values joined with single spaces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualBasic;
using System.Xml.XPath;

namespace AlviNia.Validation
{
    [Microsoft.VisualBasic.CompilerServices.StandardModule]
    internal sealed class CompiledText
    {
        public static string MessageText(CompiledCheck ck, EvalContext cc)
        {
            string text;
            int j;
            List<string> vals;
            string joined;
            // With no parameters, the text is returned unchanged and any placeholder characters in
            // it stay as they are.
            if (ck.Params == null || ck.Params.Length == 0)
            {
                text = ck.Text;
            }
            else
            {
                text = ck.Text;
                var loopTo = ck.Params.Length - 1;
                for (j = 0; j <= loopTo; j++)
                {
                    try
                    {
                        vals = new List<string>();
                        // The parameter is evaluated against cc and then atomized. If the values
                        // are "a" and 3, joined becomes "a 3".
                        foreach (var x in XV.Atomize(ck.Params[j](cc)))
                        {
                            vals.Add(XV.StringOf(x));
                        }

                        joined = string.Join(" ", vals.ToArray());
                    }
                    catch (XPathError)
                    {
                        // If a parameter's evaluation fails, its placeholder becomes empty and the
                        // other parameters are still substituted.
                        joined = "";
                    }

                    text = text.Replace("\u0001" + j.ToString(global::System.Globalization.CultureInfo.InvariantCulture) + "\u0001", joined);
                }
            }

            return text;
        }
    }
}
