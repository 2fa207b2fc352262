/*
 * Registers with Ninject the services that hold, load and save the data endpoint mappings. A
 * singleton host owns the current configuration, and the configuration interface is read through
 * that host on each resolution. Each target type adds one conditional reader and one conditional
 * element creator under shared interfaces, so a request for all of them yields one per target
 * type, in binding order. Readers of the older format are added the same way under their own
 * interface.
 */
using Melrotra.Documents.DocumentStorage;
using Melrotra.Solution.Components.DataEndpointMapping.Bookmarks;
using Melrotra.Solution.Components.DataEndpointMapping.BuiltInDocumentProperties;
using Melrotra.Solution.Components.DataEndpointMapping.ContentControlTitles;
using Melrotra.Solution.Components.DataEndpointMapping.CustomDocumentProperties;
using Melrotra.Solution.Components.DataEndpointMapping.CustomXmlParts;
using Melrotra.Solution.Components.DataEndpointMapping.DocumentVariables;
using Melrotra.Solution.Components.DataEndpointMapping.Mapping.Compatibility;
using Melrotra.Solution.Components.DataEndpointMapping.MasterProperties;
using Melrotra.Solution.Components.DataEndpointMapping.Media;
using Melrotra.Solution.Components.DataEndpointMapping.PictureContentControl;
using Melrotra.Solution.Components.DataEndpointMapping.RichTextContentControl;
using Melrotra.Solution.Components.DataEndpointMapping.SharePointMetadata;
using Melrotra.Solution.Components.DataEndpointMapping.Views;
using Ninject;
using Ninject.Modules;

namespace Melrotra.Solution.Components.DataEndpointMapping.Mapping
{
    /// <summary>
    /// The Word master template's mappings: one configuration, which the mapping component's
    /// presenter replaces on save, loaded from and saved into the template's formulas custom XML
    /// part, one reader and element creator per target type, and the readers of the older format
    /// in the config file.
    /// </summary>
    public class DataEndpointMappingModule : NinjectModule
    {
        public override void Load()
        {
            // Singleton scope is what makes every consumer reach the same host; in transient scope
            // each resolution would build a separate host with its own configuration.
            Bind<DataEndpointMappingConfigurationHost>().ToSelf().InSingletonScope();
            // ToMethod without a scope runs again on every resolution, so an object resolved after
            // the host's configuration was replaced gets the new one, while an object resolved
            // earlier keeps the reference it was given.
            Bind<IDataEndpointMappingConfiguration>().ToMethod(context => context.Kernel.Get<DataEndpointMappingConfigurationHost>().DataEndpointMappingConfiguration);
            // One class serves both the reader and the writer interface, and each resolution of
            // either creates a new instance.
            Bind<IDocumentCustomXmlPartReader, IDocumentCustomXmlPartWriter>().To<DocumentCustomXmlParts>().InTransientScope();
            Bind<IDataEndpointMappingLoader>().To<DataEndpointMappingLoader>().InTransientScope();
            Bind<IDataEndpointMappingSaver>().To<DataEndpointMappingSaver>().InTransientScope();
            Bind<ILegacyDataEndpointMappingLoader>().To<LegacyDataEndpointMappingLoader>().InTransientScope();
            Bind<ICustomXmlPartsToWordTemplateSaver>().To<CustomXmlPartsToWordTemplateSaver>().InTransientScope();

            // In the order the editor offers the target types; the older format numbers its
            // mappings in the order they are read.
            BindTargetType<BookmarkMappingInCustomXmlPartDescriptor, NameDataEndpointMappingIdentifier>();
            BindTargetType<BuiltInDocumentPropertyMappingInCustomXmlPartDescriptor, NameDataEndpointMappingIdentifier>();
            BindTargetType<ContentControlTitleMappingInCustomXmlPartDescriptor, NameDataEndpointMappingIdentifier>();
            BindTargetType<CustomDocumentPropertyMappingInCustomXmlPartDescriptor, NameDataEndpointMappingIdentifier>();
            BindTargetType<DocumentVariableMappingInCustomXmlPartDescriptor, NameDataEndpointMappingIdentifier>();
            BindTargetType<MelrotraCustomXmlPartMappingInCustomXmlPartDescriptor, NameDataEndpointMappingIdentifier>();
            BindTargetType<SharePointMetadataMappingInCustomXmlPartDescriptor, NameDataEndpointMappingIdentifier>();
            // Master properties pair with the name-and-field identifier, while the other target
            // types here use the name identifier alone.
            BindTargetType<MasterPropertyMappingInCustomXmlPartDescriptor, NameAndFieldDataEndpointMappingIdentifier>();
            BindTargetType<MediaMappingInCustomXmlPartDescriptor, NameDataEndpointMappingIdentifier>();
            BindTargetType<PictureContentControlMappingInCustomXmlPartDescriptor, NameDataEndpointMappingIdentifier>();
            BindTargetType<RichTextContentControlMappingInCustomXmlPartDescriptor, NameDataEndpointMappingIdentifier>();
            // Views pair with the empty identifier type instead of a name-based one.
            BindTargetType<ViewMappingInCustomXmlPartDescriptor, EmptyDataEndpointMappingIdentifier>();

            // Legacy readers are bound for eight target types; media, picture content control,
            // rich text content control and view mappings have none.
            BindLegacyTargetType<LegacyBookmarkMappingXmlDefinition, NameDataEndpointMappingIdentifier>();
            BindLegacyTargetType<LegacyBuiltInDocumentPropertyMappingXmlDefinition, NameDataEndpointMappingIdentifier>();
            BindLegacyTargetType<LegacyContentControlTitleMappingXmlDefinition, NameDataEndpointMappingIdentifier>();
            BindLegacyTargetType<LegacyCustomDocumentPropertyMappingXmlDefinition, NameDataEndpointMappingIdentifier>();
            BindLegacyTargetType<LegacyDocumentVariableMappingXmlDefinition, NameDataEndpointMappingIdentifier>();
            BindLegacyTargetType<LegacyMelrotraCustomXmlPartMappingXmlDefinition, NameDataEndpointMappingIdentifier>();
            BindLegacyTargetType<LegacySharePointMetadataMappingXmlDefinition, NameDataEndpointMappingIdentifier>();
            BindLegacyTargetType<LegacyMasterPropertyMappingXmlDefinition, NameAndFieldDataEndpointMappingIdentifier>();
        }

        /// <summary>
        /// Reader and creator get the same generic arguments, so both work from one descriptor,
        /// which the constraint requires to be a reader descriptor and a writer descriptor for the
        /// same identifier type.
        /// </summary>
        private void BindTargetType<TDescriptor, TIdentifier>()
            where TDescriptor : IMappingInCustomXmlPartReaderDescriptor<TIdentifier>, IMappingInCustomXmlPartWriterDescriptor<TIdentifier>
            where TIdentifier : DataEndpointMappingIdentifier
        {
            // Ninject keeps every binding added to one interface. A request for all instances
            // therefore gets one reader per target type, while a request for a single instance
            // fails because several bindings match.
            Bind<IConditionalDataEndpointMappingReader>().To<ConditionalDataEndpointMappingReader<TDescriptor, TIdentifier>>().InTransientScope();
            Bind<IConditionalDataEndpointMappingElementCreator>().To<ConditionalDataEndpointMappingElementCreator<TDescriptor, TIdentifier>>().InTransientScope();
        }

        private void BindLegacyTargetType<TDefinition, TIdentifier>()
            where TDefinition : ILegacyDataEndpointMappingXmlDefinitionReader<TIdentifier>
            where TIdentifier : DataEndpointMappingIdentifier
        {
            // The older format follows the same rule: one reader per bound definition, resolvable
            // only as a set.
            Bind<ILegacyConditionalDataEndpointMappingReader>().To<LegacyConditionalDataEndpointMappingReader<TDefinition, TIdentifier>>().InTransientScope();
        }
    }
}
