/*
 * Holds a template's descriptive text, one string property per attribute, plus the attribute names
 * that InformationLoader reads and InformationSaver writes on the properties file's root element.
 * Both directions take their names from these constants. Changing a constant's value changes which
 * attribute is read and written, so files stored under the old name would no longer match.
 */
namespace Melrotra.PowerPointMasterTemplate.InformationContainer
{
    public class Information : IInformation
    {
        internal const string DisplayNameAttributeName = "DisplayName";
        internal const string InfoAttributeName = "Info";
        internal const string TitleAttributeName = "Title";
        internal const string SubjectAttributeName = "Subject";
        internal const string AuthorAttributeName = "Author";
        internal const string ManagerAttributeName = "Manager";
        internal const string CompanyAttributeName = "Company";
        internal const string CategoryAttributeName = "Category";
        internal const string KeywordsAttributeName = "Keywords";
        internal const string CommentsAttributeName = "Comments";

        public string DisplayName { get; set; }
        public string Info { get; set; }
        public string Title { get; set; }
        public string Subject { get; set; }
        public string Author { get; set; }
        public string Manager { get; set; }
        public string Company { get; set; }
        public string Category { get; set; }
        public string Keywords { get; set; }
        public string Comments { get; set; }
    }
}
