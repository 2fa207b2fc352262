/*
 * Ninject registrations for the PowerPoint master template. A single PowerPointMasterTemplateFile
 * singleton serves six interfaces, the loader and saver are registered under names, and the
 * container modules are loaded into the same kernel.
 */
using Ninject;
using Ninject.Modules;
using Melrotra.Common.Compresssion;
using Melrotra.MasterTemplate;
using Melrotra.Office.Facade;
using Melrotra.PowerPointMasterTemplate.CustomFieldsContainer;
using Melrotra.PowerPointMasterTemplate.InformationContainer;
using Melrotra.PowerPointMasterTemplate.WizardStepsContainer;
using Melrotra.Solution;
using Melrotra.Solution.ContentItems;
using Melrotra.Solution.PowerPoint.Interface;
using Melrotra.Solution.ThemeDefinitionContainer;
using Melrotra.PowerPointMasterTemplate.TableOfContentsContainer;

namespace Melrotra.PowerPointMasterTemplate
{
    public class PowerPointMasterTemplateModule : NinjectModule
    {
        public const string PowerPointMasterTemplateLoader = "PowerPointMasterTemplateLoader";
        private const string PowerPointMasterTemplateSaver = "PowerPointMasterTemplateSaver";

        public override void Load()
        {
            // Binding the four interfaces in one call gives them a shared binding configuration,
            // so they all resolve to one singleton file.
            Ninject.Planning.Bindings.IBindingConfiguration powerPointMasterTemplateFileBinding =
            Bind<IMelrotraFileBase, IMasterTemplateFile<IPresentation>, IMasterTemplateFile<Office.Interface.IOfficeFile>, IModifiableConfigFile>().To<PowerPointMasterTemplateFile>().InSingletonScope().BindingConfiguration;
            // Reusing that configuration adds IPropertiesFile and IContentItemsHolder with the
            // same target and scope, so they return the same file object as the four above.
            AddBinding(new Ninject.Planning.Bindings.Binding(typeof(IPropertiesFile), powerPointMasterTemplateFileBinding));
            AddBinding(new Ninject.Planning.Bindings.Binding(typeof(IContentItemsHolder), powerPointMasterTemplateFileBinding));
            Bind<IConfigurationFileRootElementNameProvider>().To<PowerPointRootElementNameProvider>();

            // Both bindings are transient and named. The loader's name constant is public so it
            // can be used outside this module, while the saver's stays private.
            Bind<IMasterTemplateLoader>().To<PowerPointMasterTemplateLoader>().InTransientScope().Named(PowerPointMasterTemplateLoader);
            Bind<IMelrotraFileSaver>().To<PowerPointMasterTemplateSaver>().InTransientScope().Named(PowerPointMasterTemplateSaver);

            // The containers the loader and saver fill and write.
            Kernel.Load(new TableOfContentsModule());
            Kernel.Load(new CustomFieldsModule());
            Kernel.Load(new InformationModule());
            Kernel.Load(new WizardStepsModule());
        }
    }
}
