// Plain stand-in for a Word document behind the project's Word facade, kept in memory: its text,
// variables, properties, bookmarks, shapes, content controls, styles, custom XML parts and command
// bars.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Melrotra.Solution.Word;
using Melrotra.Solution.Word.Api;

namespace OfficeStandIn.Word
{
    /// <summary>
    /// A document. The master properties data, the language and the configuration are kept in
    /// document variables.
    /// </summary>
    public class Document : IApiDocument
    {
        internal const string MasterPropertiesDataVariable = "OawDocPropSource";
        internal const string LanguageVariable = "zoawLangId";
        internal const string ConfigurationVariable = "melrotraWordMasterTemplateConfiguration";

        private readonly WordApplication application;
        private bool inTemplateContext;

        internal Document(WordApplication application)
        {
            this.application = application;
        }

        public object DocumentObject => this;

        public bool IsValid { get; private set; } = true;

        public string FullName { get; private set; } = string.Empty;

        public IntPtr ApplicationWindowHandle => IntPtr.Zero;

        public bool IsVisible { get; private set; } = true;

        public SaveFormat SaveFormat { get; private set; }

        public bool IsTemplate => this.SaveFormat == SaveFormat.FormatTemplate || this.SaveFormat == SaveFormat.FormatTemplate97
            || this.SaveFormat == SaveFormat.FormatXMLTemplate || this.SaveFormat == SaveFormat.FormatXMLTemplateMacroEnabled;

        public string AttachedTemplate { get; set; } = string.Empty;

        public bool IsProtected { get; set; }

        public Orientation Orientation { get; set; }

        public PaperSize PaperSize { get; set; }

        public int Sections { get; set; } = 1;

        public string Content { get; set; } = string.Empty;

        public bool ShapesVisible { get; private set; } = true;

        public Dictionary<string, string> Variables { get; } = new Dictionary<string, string>();

        public Dictionary<string, string> CustomDocumentProperties { get; } = new Dictionary<string, string>();

        public Dictionary<string, string> BuiltInDocumentProperties { get; } = new Dictionary<string, string>();

        public Dictionary<string, string> TemplateProperties { get; } = new Dictionary<string, string>();

        public List<string> Bookmarks { get; } = new List<string>();

        /// <summary>
        /// Named shapes with their labels.
        /// </summary>
        public Dictionary<string, string> Shapes { get; } = new Dictionary<string, string>();

        /// <summary>
        /// Content controls as kind and name: PlainText (bound to the custom XML part), Picture or
        /// RichText.
        /// </summary>
        public List<KeyValuePair<string, string>> ContentControls { get; } = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// Named styles with their formatting.
        /// </summary>
        public Dictionary<string, string> Styles { get; } = new Dictionary<string, string>();

        /// <summary>
        /// The elements of the part that the plain text content controls are linked with.
        /// </summary>
        public List<string> MelrotraCustomXmlPartElements { get; } = new List<string>();

        public DocumentXmlParts CustomXMLParts { get; } = new DocumentXmlParts();

        /// <summary>
        /// The command bars of the document and, apart, those of its template.
        /// </summary>
        public List<CommandBar> CommandBars { get; } = new List<CommandBar>();

        public List<CommandBar> TemplateCommandBars { get; } = new List<CommandBar>();

        private List<CommandBar> ContextCommandBars => this.inTemplateContext ? this.TemplateCommandBars : this.CommandBars;

        public void Initialize(object officeObject)
        {
            // The stand-in is its own document object.
        }

        public void Save()
        {
            DocumentFile.Write(this, this.FullName);
        }

        public void SaveAs(string path, SaveFormat saveFormat)
        {
            this.Named(System.IO.Path.GetFullPath(path), saveFormat);
            this.Save();
        }

        public void CloseWithoutSave()
        {
            this.IsValid = false;
            this.application.Closed(this);
        }

        public void SetDocumentWindowVisibility(bool visible)
        {
            this.IsVisible = visible;
        }

        public string GetMasterPropertiesData()
        {
            return this.GetWordVariableValue(MasterPropertiesDataVariable);
        }

        public int GetLanguageLcid()
        {
            int lcid;
            return int.TryParse(this.GetWordVariableValue(LanguageVariable), NumberStyles.Integer, CultureInfo.InvariantCulture, out lcid) ? lcid : 0;
        }

        public void SetWordVariableValue(string variableName, string value)
        {
            this.Variables[variableName] = value;
        }

        /// <summary>
        /// Empty for a variable that is not there.
        /// </summary>
        public string GetWordVariableValue(string variableName)
        {
            string value;
            return this.Variables.TryGetValue(variableName, out value) ? value : string.Empty;
        }

        public void SetMelrotraConfiguration(string content)
        {
            this.SetWordVariableValue(ConfigurationVariable, content);
        }

        public string GetMelrotraConfiguration()
        {
            return this.GetWordVariableValue(ConfigurationVariable);
        }

        public void SetCustomDocumentPropertyValue(string customDocumentPropertyName, string value)
        {
            this.CustomDocumentProperties[customDocumentPropertyName] = value;
        }

        public string GetCustomDocumentPropertyValue(string customDocumentPropertyName)
        {
            string value;
            return this.CustomDocumentProperties.TryGetValue(customDocumentPropertyName, out value) ? value : string.Empty;
        }

        /// <summary>
        /// The bar of that id in the current context (document or template); null when there is none.
        /// </summary>
        public ICommandBar GetCommandBar(string id)
        {
            return this.ContextCommandBars.FirstOrDefault(bar => bar.Id == id);
        }

        public ICommandBar CreateEmptyCommandBar()
        {
            var bar = new CommandBar();
            this.ContextCommandBars.Add(bar);
            return bar;
        }

        public void ClearOldRevisionCommandBars(string revision)
        {
            this.ContextCommandBars.RemoveAll(bar => bar.Id != null && bar.Revision != revision);
        }

        public void InsertNamedShape(string shapeName, string shapeLabel)
        {
            this.Shapes[shapeName] = shapeLabel;
        }

        public void SetShapesVisibility(bool visible)
        {
            this.ShapesVisible = visible;
        }

        public void SetContextToTemplate()
        {
            this.inTemplateContext = true;
        }

        public void SetContextOriginal()
        {
            this.inTemplateContext = false;
        }

        public void UnprotectDocument()
        {
            this.IsProtected = false;
        }

        public void ClearContent()
        {
            this.Content = string.Empty;
            this.Shapes.Clear();
            this.ContentControls.Clear();
        }

        public void DeleteAllBookmarks()
        {
            this.Bookmarks.Clear();
        }

        public void DeleteAllDocumentVariables(IList<string> excludeFromDeletion)
        {
            foreach (var name in this.Variables.Keys.Where(name => !excludeFromDeletion.Contains(name)).ToList())
            {
                this.Variables.Remove(name);
            }
        }

        /// <summary>
        /// Built-in properties stay, emptied.
        /// </summary>
        public void ClearAllBuiltInDocumentProperties()
        {
            foreach (var name in this.BuiltInDocumentProperties.Keys.ToList())
            {
                this.BuiltInDocumentProperties[name] = string.Empty;
            }
        }

        public void ClearAllDocumentProperties()
        {
            this.ClearAllBuiltInDocumentProperties();
            foreach (var name in this.CustomDocumentProperties.Keys.ToList())
            {
                this.CustomDocumentProperties[name] = string.Empty;
            }
        }

        public void DeleteAllCustomDocumentProperties()
        {
            this.CustomDocumentProperties.Clear();
        }

        public string GetTemplateProperty(string propertyName)
        {
            string value;
            return this.TemplateProperties.TryGetValue(propertyName, out value) ? value : string.Empty;
        }

        public void SetTemplateProperty(string propertyName, string value)
        {
            this.TemplateProperties[propertyName] = value;
        }

        /// <summary>
        /// This is a plain counter that Content never changes, whereas in Word the count follows
        /// the section breaks in the text.
        /// </summary>
        public int SectionsCount()
        {
            return this.Sections;
        }

        /// <summary>
        /// The document's custom XML parts become the given ones.
        /// </summary>
        public void AddMelrotraCustomXmlPartAndRemoveUnused(IEnumerable<string> customXmlPartElements)
        {
            var elements = customXmlPartElements.Distinct().ToList();
            this.MelrotraCustomXmlPartElements.Clear();
            this.MelrotraCustomXmlPartElements.AddRange(elements);
        }

        public void InsertPlainTextContentControlLinkedWithCustomXmlPart(string targetName)
        {
            this.ContentControls.Add(new KeyValuePair<string, string>("PlainText", targetName));
        }

        public void InsertPictureContentControlWithTag(string targetName)
        {
            this.ContentControls.Add(new KeyValuePair<string, string>("Picture", targetName));
        }

        public void InsertRichTextContentControlWithTag(string tagName)
        {
            this.ContentControls.Add(new KeyValuePair<string, string>("RichText", tagName));
        }

        public void Dispose()
        {
        }

        internal void Named(string fullName, SaveFormat saveFormat)
        {
            this.FullName = fullName;
            this.SaveFormat = saveFormat;
        }
    }

    /// <summary>
    /// A command bar with its buttons; its invisible control carries the id, name, language and
    /// revision it was made for.
    /// </summary>
    public class CommandBar : ICommandBar
    {
        public string Name { get; set; }

        public string Context { get; set; }

        public bool Visible { get; set; }

        public string Id { get; set; }

        public string IdName { get; set; }

        public int Language { get; set; }

        public string Revision { get; set; }

        public bool IsProtected { get; set; }

        public List<CommandBarButton> Buttons { get; } = new List<CommandBarButton>();

        public void Initialize(object officeObject)
        {
            // The stand-in is its own command bar object.
        }

        public void Clear()
        {
            this.Buttons.Clear();
        }

        public ICommandBarButton AddButton()
        {
            var button = new CommandBarButton();
            this.Buttons.Add(button);
            return button;
        }

        public void InitializeWithInvisibleControl(string id, string idName, CultureInfo language, string revision)
        {
            this.Id = id;
            this.IdName = idName;
            this.Language = language.LCID;
            this.Revision = revision;
        }

        public void Protect()
        {
            this.IsProtected = true;
        }

        public void Dispose()
        {
        }
    }

    public class CommandBarButton : ICommandBarButton
    {
        public string Caption { get; set; }

        public int FaceId { get; set; }

        public bool BeginGroup { get; set; }

        public bool Enabled { get; set; } = true;

        public string OnAction { get; set; }

        public int Style { get; set; }

        public string Tag { get; set; }

        public string ToolTipText { get; set; }

        public bool Visible { get; set; } = true;

        public void Initialize(object officeObject)
        {
            // The stand-in is its own button object.
        }

        public void Dispose()
        {
        }
    }
}
