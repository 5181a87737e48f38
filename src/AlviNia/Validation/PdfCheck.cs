/*
 * Three plain data holders: a numbered reference, a string name, and an object with body text,
 * value, raw stream bytes and position.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace AlviNia.Validation
{
    internal class PdfRef { public int Num; public PdfRef(int n) { Num = n; } }
    internal class PdfName { public string Value; public PdfName(string v) { Value = v; } }
    internal class PdfObj { public string Body; public object Value; public byte[] StreamRaw; public int Pos; }
}
