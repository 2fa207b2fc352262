/*
 * Extends the Word document facade with template-level operations. It exposes the attached
 * template, the protection state, the save format, the orientation and the paper size. It supports
 * command bar lookup and creation, switching the context between template and original, clearing
 * content, bookmarks, variables and properties, reading and writing template properties, and
 * inserting shapes, custom XML parts and content controls.
 */
using System.Collections.Generic;

namespace Melrotra.Solution.Word.Api
{
    public interface IApiDocument : IDocument
    {
        string AttachedTemplate { get; set; }
        bool IsProtected { get; }
        SaveFormat SaveFormat { get; }
        Orientation Orientation { get;}
        PaperSize PaperSize { get;}

        ICommandBar GetCommandBar(string id);
        ICommandBar CreateEmptyCommandBar();
        void ClearOldRevisionCommandBars(string revision);

        void InsertNamedShape(string shapeName, string shapeLabel);
        void SetShapesVisibility(bool visible);
        void SetContextToTemplate();
        void SetContextOriginal();
        void UnprotectDocument();
        void ClearContent();
        void DeleteAllBookmarks();
        /// <summary>
        /// Variables whose names appear in excludeFromDeletion are kept; all other variables are
        /// deleted.
        /// </summary>
        void DeleteAllDocumentVariables(IList<string> excludeFromDeletion);
        void ClearAllBuiltInDocumentProperties();
        void ClearAllDocumentProperties();
        void DeleteAllCustomDocumentProperties();
        string GetTemplateProperty(string propertyName);
        void SetTemplateProperty(string propertyName, string value);
        int SectionsCount();
        /// <summary>
        /// Adds a custom XML part built from the given elements and removes the parts that are not
        /// in use.
        /// </summary>
        void AddMelrotraCustomXmlPartAndRemoveUnused(IEnumerable<string> customXmlPartElements);
        void InsertPlainTextContentControlLinkedWithCustomXmlPart(string targetName);
        void InsertPictureContentControlWithTag(string targetName);
        void InsertRichTextContentControlWithTag(string tagName);
    }
}
