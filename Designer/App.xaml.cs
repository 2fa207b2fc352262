/*
 * Builds the designer's Ninject kernel and opens the shell window on a tree of components.
 * OnStartup works in a fixed order: the kernel and its localization, then the infrastructure and
 * the shared dialog modules, then the modules of one of two modes, then the solution. With a
 * package path it edits that package, and without one it edits the solution. The static Children
 * table and the PackageComponents list decide which components become nodes. CreateNode turns a
 * component name into a node through the kernel's named IComponent bindings. The save action
 * handed to the shell depends on the mode: the package's saver, the solution handler, or an action
 * that does nothing.
 */
namespace Melrotra.Designer
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using Appccelerate.EventBroker;
    using Melrotra.Common;
    using Melrotra.Components;
    using Melrotra.ApplicationCommon.Localization;
    using Melrotra.Components.ContentItems;
    using Melrotra.Components.CustomFields;
    using Melrotra.Components.EmptyWorkspaceModule;
    using Melrotra.Components.FileProperties;
    using Melrotra.Components.Groups;
    using Melrotra.Components.Translations;
    using Melrotra.Components.OfficeIntegration.Office2007;
    using Melrotra.Components.PaperConfiguration;
    using Melrotra.Components.PictureConfiguration;
    using Melrotra.Components.TranslationSet;
    using Melrotra.Components.Users;
    using Melrotra.Components.WizardSteps;
    using Melrotra.Components.WordMargins;
    using Melrotra.Components.WordStylesImport;
    using Melrotra.CustomDialog;
    using Melrotra.CustomDialog.ContentChooser;
    using Melrotra.CustomDialog.ContentChooser.ContentChooserPreview;
    using Melrotra.CustomDialog.ContentChooser.ContentChooserSearch;
    using Melrotra.CustomDialog.ContentChooser.ContentChooserSource;
    using Melrotra.CustomDialog.ContentChooser.ContentChooserTarget;
    using Melrotra.CustomDialog.SelectSearch;
    using Melrotra.Localization;
    using Melrotra.MasterTemplate;
    using Melrotra.PowerPointMasterTemplate.CustomFieldsContainer;
    using Melrotra.PowerPointMasterTemplate.WizardStepsContainer;
    using Melrotra.Solution;
    using Melrotra.Solution.Components.DataEndpointMapping;
    using Melrotra.Solution.FileProperties;
    using Melrotra.Solution.OfficeIntegrationContainer.Office2007;
    using Melrotra.Solution.Word.Api;
    using Melrotra.Solution.WordMasterTemplate.Pictures;
    using Melrotra.WordMasterTemplate.PaperSettings;
    using Ninject;
    using Ninject.Modules;

    /// <summary>
    ///   Starts the designer: without arguments on the user's solution, with a package path on
    ///   that package.
    /// </summary>
    public partial class App
    {
        /// <summary>
        /// The navigation tree: each component's name with the names of the components below it.
        /// </summary>
        private static readonly IDictionary<string, string[]> Children = new Dictionary<string, string[]>
        {
            {
                RootModule.ModuleName,
                new[] { LanguageSettingsModule.ModuleName, ThemesComponentModule.ModuleName, UserManagementComponentModule.ModuleName, Office2007ComponentModule.ModuleName }
            },
            {
                LanguageSettingsModule.ModuleName,
                new[] { TranslationsComponentModule.ModuleName }
            },
            {
                UserManagementComponentModule.ModuleName,
                new[] { UsersModule.ModuleName, GroupsModule.ModuleName }
            },
            {
                Office2007ComponentModule.ModuleName,
                new[] { Office2007PowerPointSolutionModule.OfficeIntegrationPowerPoint2007, Office2007WordSolutionModule.OfficeIntegrationWord2007 }
            }
        };

        /// <summary>
        /// The components that edit a package, shown side by side, each with what it edits: a
        /// package's kernel gets those whose part its type binds.
        /// </summary>
        private static readonly Tuple<string, Type, Func<INinjectModule>>[] PackageComponents =
        {
            Tuple.Create(ContentComponentModule.ModuleName, typeof(IContentItemsHolder), (Func<INinjectModule>)(() => new ContentComponentModule())),
            Tuple.Create(CustomFieldsComponentModule.ModuleName, typeof(ICustomFields), (Func<INinjectModule>)(() => new CustomFieldsComponentModule())),
            Tuple.Create(FilePropertiesComponentModule.ModuleName, typeof(IFileProperties), (Func<INinjectModule>)(() => new FilePropertiesComponentModule())),
            Tuple.Create(WizardStepsComponentModule.ModuleName, typeof(IWizardSteps), (Func<INinjectModule>)(() => new WizardStepsComponentModule())),
            Tuple.Create(DataEndpointMappingComponentModule.ModuleName, typeof(IDataEndpointMappingConfiguration), (Func<INinjectModule>)(() => new DataEndpointMappingComponentModule())),
            Tuple.Create(WordMarginsComponentModule.ModuleName, typeof(Melrotra.WordMasterTemplate.WordMargins.IConfiguration), (Func<INinjectModule>)(() => new WordMarginsComponentModule())),
            Tuple.Create(PictureConfigurationComponentModule.ModuleName, typeof(IPictureConfiguration), (Func<INinjectModule>)(() => new PictureConfigurationComponentModule())),
            Tuple.Create(PaperConfigurationComponentModule.ModuleName, typeof(IPaperConfiguration), (Func<INinjectModule>)(() => new PaperConfigurationComponentModule())),
            Tuple.Create(WordStylesImportComponentModule.ModuleName, typeof(IMasterTemplateFile<IApiDocument>), (Func<INinjectModule>)(() => new WordStylesImportComponentModule()))
        };

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            var kernel = StartComposition.CreateKernel();
            kernel.Get<ITranslationBootstrapper>().LoadLocalization();
            DesignerComposition.LoadInfrastructure(kernel);
            kernel.Load(
                new ComponentModule(),
                new CustomDialogModule(),
                new SearchDialogModule(),
                new ContentChooserModule(),
                new ContentChooserSourceModule(),
                new ContentChooserSearchModule(),
                new ContentChooserPreviewModule(),
                new ContentChooserTargetModule(),
                new TranslationSetModule());

            Action save;
            string[] rootNames;
            // Only the first command-line argument is read, as the package path; any further
            // arguments are ignored.
            if (e.Args.Length > 0)
            {
                var packagePath = e.Args[0];
                DesignerComposition.LoadPackageModules(kernel, packagePath);
                // ToList runs the filter once, before the component modules below are loaded, so
                // bindings those modules add cannot change the choice. It also keeps Item3 from
                // being called twice when components is enumerated twice. For example, if the
                // package modules bind only IFileProperties and IWizardSteps from the list, only
                // those two components are loaded, in the array's order.
                var components = PackageComponents.Where(component => kernel.GetBindings(component.Item2).Any()).ToList();
                kernel.Load(components.Select(component => component.Item3()));
                // The chosen components become the roots of the tree, side by side, in the order
                // of PackageComponents.
                rootNames = components.Select(component => component.Item1).ToArray();

                // The solution loads after the package and component modules and before the
                // package is opened.
                StartComposition.LoadSolution(kernel);
                // Only the saver's Save method is kept. The shell calls it after the components it
                // has shown have saved themselves.
                save = DesignerComposition.OpenPackage(kernel, packagePath).Save;
            }
            else
            {
                // The solution mode loads every module that the Children table names, so the whole
                // navigation tree can be built.
                kernel.Load(
                    new RootModule(),
                    new LanguageSettingsModule(),
                    new ThemesComponentModule(),
                    new UserManagementComponentModule(),
                    new Office2007ComponentModule(),
                    new TranslationsComponentModule(),
                    new UsersModule(),
                    new GroupsModule(),
                    new Office2007PowerPointModule(),
                    new Office2007WordModule());
                // A single root. CreateNode builds the rest of the tree from the Children table.
                rootNames = new[] { RootModule.ModuleName };
                StartComposition.LoadSolution(kernel);

                // With no solution there is nothing of it to save.
                save = kernel.Get<ISolutionExistanceChecker>().ExistsSolution() ? kernel.Get<ISolutionHandler>().Save : new Action(() => { });
            }

            var resolver = kernel.Get<IMultisegmentStringResolver>();
            // The nodes sequence is lazy, so CreateNode runs when the shell copies it. Roots whose
            // component is not bound come back null and are dropped.
            var shell = new ShellWindow(rootNames.Select(name => CreateNode(kernel, resolver, name)).Where(node => node != null), resolver, save);
            // Registering the shell with the event broker connects its EventSubscription handlers,
            // such as those for component selection, validation and progress.
            kernel.Get<IEventBroker>().Register(shell);
            this.MainWindow = shell;
            shell.Show();
        }

        /// <summary>
        /// Components whose module is not loaded are left out; the children follow their parent's
        /// sort order.
        /// </summary>
        private static NavigationNode CreateNode(IKernel kernel, IMultisegmentStringResolver resolver, string name)
        {
            // TryGet returns null when no IComponent is bound under this name. The recursion
            // therefore also copes with child names whose module is not loaded in the current
            // mode.
            var component = kernel.TryGet<IComponent>(name);
            if (component == null)
            {
                return null;
            }

            var node = new NavigationNode(component, resolver.Resolve(component.Caption));
            string[] childNames;
            // A name without an entry in Children gives a leaf with an empty child list.
            if (Children.TryGetValue(name, out childNames))
            {
                // This is lazy. The child nodes are created only when the foreach below enumerates
                // them, after any sort is applied, and missing children are dropped.
                var children = childNames.Select(childName => CreateNode(kernel, resolver, childName)).Where(child => child != null);
                // Only the parent's SortBy decides the order; otherwise the order of the Children
                // array stands. Example: children with the captions Users and Groups, listed in
                // that order, come out as Groups then Users when sorted. The sort uses the
                // resolved, localized caption.
                if (component.SortBy == SortBy.Alphabetical)
                {
                    children = children.OrderBy(child => child.Caption);
                }

                foreach (var child in children)
                {
                    node.Children.Add(child);
                }
            }

            return node;
        }
    }
}
