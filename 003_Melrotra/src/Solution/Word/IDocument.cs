/*
 * Describes a Word file facade. It exposes the raw document object, whether the file is a
 * template, and saving to a path in a given format. It also provides get and set pairs for Word
 * variables, custom document properties and a configuration string.
 */
using Melrotra.Office.Interface;

namespace Melrotra.Solution.Word
{
    public interface IDocument : IOfficeFile
    {
        object DocumentObject { get; }
        
        bool IsTemplate { get; }

        void SaveAs(string path, SaveFormat saveFormat);

        void SetWordVariableValue(string variableName, string value);
        void SetMelrotraConfiguration(string content);
        string GetMelrotraConfiguration();
        string GetWordVariableValue(string variableName);
        void SetCustomDocumentPropertyValue(string customDocumentPropertyName, string value);
        string GetCustomDocumentPropertyValue(string customDocumentPropertyName);
    }
}
