/*
 * Reads PropertyGroup and Property elements into file property objects in two ways. Load fills the
 * injected IFileProperties from the PropertyGroups element under the content file's root.
 * LoadInstance builds a new instance from an element the caller supplies. Both share the same
 * walk, creating each group and property through the factory.
 */
using System.Xml.Linq;
using Melrotra.Common;

namespace Melrotra.Solution.FileProperties
{
    public class FilePropertiesLoader : IFilePropertiesLoader, IFilePropertiesToInstanceLoader
    {
        private readonly IModifiableConfigFile contentFile;
        private readonly IFileProperties fileProperties;
        private readonly IFilePropertiesFactory filePropertiesFactory;

        public FilePropertiesLoader(IModifiableConfigFile contentFile, IFileProperties fileProperties, IFilePropertiesFactory filePropertiesFactory)
        {
            this.contentFile = contentFile;
            this.fileProperties = fileProperties;
            this.filePropertiesFactory = filePropertiesFactory;
        }

        public void Load()
        {
            // Groups are appended to the injected instance and never cleared, so calling Load
            // twice lists every group twice.
            XElement propertyGroupsElement = contentFile.ConfigFile.Root.Element(FileProperties.PropertyGroupsElementName);

            GetPropertyGroups(propertyGroupsElement, fileProperties);
        }

        public IFileProperties LoadInstance(XElement propertyGroupsElement)
        {
            IFileProperties filePropertiesInstance = filePropertiesFactory.CreateFileProperties();

            GetPropertyGroups(propertyGroupsElement, filePropertiesInstance);

            return filePropertiesInstance;
        }

        private void GetPropertyGroups(XContainer propertyGroupsElement, IFileProperties filePropertiesInstance)
        {
            // A missing PropertyGroups element leaves the instance with no groups instead of
            // failing.
            if (propertyGroupsElement != null)
            {
                var propertyGroupElements = propertyGroupsElement.Elements("PropertyGroup");

                foreach (XElement propertyGroupElement in propertyGroupElements)
                {
                    filePropertiesInstance.PropertyGroups.Add(GetPropertyGroup(propertyGroupElement));
                }
            }
        }

        private IPropertyGroup GetPropertyGroup(XElement propertyGroupElement)
        {
            IPropertyGroup propertyGroup = filePropertiesFactory.CreatePropertyGroup();

            propertyGroup.Id = propertyGroupElement.GetAttributeValueAsString("Id");

            // Only direct Property children are read.
            var propertyElements = propertyGroupElement.Elements("Property");

            foreach (XElement propertyElement in propertyElements)
            {
                propertyGroup.Properties.Add(GetProperty(propertyElement));
            }

            return propertyGroup;
        }

        private IProperty GetProperty(XElement propertyElement)
        {
            IProperty property = filePropertiesFactory.CreateProperty();

            property.Id = propertyElement.GetAttributeValueAsString("Id");
            // XElement.Value concatenates all descendant text, so any markup inside a Property is
            // flattened to its text.
            property.Value = propertyElement.Value;

            return property;
        }
    }
}
