/*
 * Lists Word save formats numbered 0 to 7, covering documents and templates in plain, 97, XML and
 * macro-enabled XML forms.
 */
namespace Melrotra.Solution.Word
{
    public enum SaveFormat
    {
        FormatDocument = 0,
        FormatTemplate = 1,
        FormatDocument97 = 2,
        FormatTemplate97 = 3,
        FormatXMLDocument = 4,
        FormatXMLDocumentMacroEnabled = 5,
        FormatXMLTemplate = 6,
        FormatXMLTemplateMacroEnabled = 7
    }
}
