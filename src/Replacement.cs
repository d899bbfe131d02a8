/*
 * Holds one rename rule applied by Processing.GetNewName: FromText in a file name becomes ToText,
 * matched as a regex or as plain text, with or without case. The parameterless constructor leaves
 * the texts null and both flags false.
 */
namespace XbmcMediaMove
{
    public class Replacement
    {
        public string FromText { get; set; }
        public string ToText { get; set; }
        public bool UseRegex { get; set; }
        public bool CaseSensitive { get; set; }

        public Replacement()
        {
        }

        public Replacement(string strFromText, string strToText, bool blnUseRegex, bool blnCaseSensitive)
        {
            this.FromText = strFromText;
            this.ToText = strToText;
            this.UseRegex = blnUseRegex;
            this.CaseSensitive = blnCaseSensitive;
        }
    }
}
