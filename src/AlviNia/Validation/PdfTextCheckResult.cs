/*
 * Holds a numeric verdict and report text, initialised to -1 and empty.
 */
namespace AlviNia.Validation
{
    internal class PdfTextCheckResult
    {
        public int Verdict;
        public string Report;

        public PdfTextCheckResult()
        {
            Verdict = -1;
            Report = "";
        }
    }
}
