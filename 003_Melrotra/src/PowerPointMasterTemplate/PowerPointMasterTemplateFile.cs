/*
 * Specialises the master template file for presentations: the base class holds the document as
 * IPresentation, while callers see it through the general office-file interface. It also owns a
 * list of content items and disposes them when it is disposed. The rest supplies fixed values for
 * the properties root element, the content item extension and the theme definition names.
 */
using Melrotra.Common;
using Melrotra.Localization;
using Melrotra.MasterTemplate;
using Melrotra.Solution;
using Melrotra.Solution.ContentItems;
using Melrotra.Solution.PowerPoint.Interface;
using System.Collections.Generic;

namespace Melrotra.PowerPointMasterTemplate
{
    public class PowerPointMasterTemplateFile 
        : MasterTemplateFile<IPresentation>, IMasterTemplateFile<Office.Interface.IOfficeFile>, IContentItemsHolder
    {
        public const string PowerPointMasterTemplateFileExtension = @".optp";

        public PowerPointMasterTemplateFile(IFileSystemHandler fileSystemHandler)
            : base(fileSystemHandler)
        {
            // Created here and never replaced outside the class, so ContentItems is not null after
            // construction.
            this.ContentItems = new List<IContentItem>();
        }

        public override string PropertiesFileRootElementName
        {
            get { return "OptpProps"; }
        }

        /// <summary>
        /// Hides the base property so that the office-file interface can be used; the setter
        /// converts the incoming file with CastTo before storing it in the base.
        /// </summary>
        public new Office.Interface.IOfficeFile OfficeDocument
        {
            get
            {
                return base.OfficeDocument;
            }
            set
            {
                base.OfficeDocument = value.CastTo<IPresentation>();
            }
        }

        public IList<IContentItem> ContentItems
        {
            get;
            private set;
        }
        
        public string ContentItemsFileExtension
        {
            get { return @".pptx"; }
        }
        
        public bool ShowThemeSelectors
        {
            get { return true; }
        }

        /// <summary>
        /// Returns a new array on each call, so a caller may change it without affecting later
        /// calls.
        /// </summary>
        public string[] GetSlideThemeDefinition()
        {
            return new[]
                   {
                       "DefaultThemeDefinition",
                       "PresentationThemeDefinition",
                       "SlideThemeDefinition"
                   };
        }

        public string[] GetObjectThemeDefinition()
        {
            return new[]
                   {
                       "ObjectThemeDefinition"
                   };
        }

        public string GetDefaultThemeDefinition()
        {
            return "DefaultThemeDefinition";
        }

        public override void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Items are disposed and then removed, so a second Dispose finds an empty list and
                // disposes nothing twice.
                foreach (var contentItem in this.ContentItems)
                {
                    contentItem.Dispose();
                }
                this.ContentItems.Clear();                
            }
            base.Dispose(disposing);
        }
    }
}
