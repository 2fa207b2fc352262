/*
 * Composes a kernel from the test solution, the Word and PowerPoint ribbon modules and per-product
 * editor bindings. The tests then drive each editor as a user would: pressing ribbon buttons by
 * label, selecting tree nodes, and cutting and pasting. After saving, they read the solution file
 * and the per-language ribbon files back as XML and check tabs, groups, ids, tree settings and
 * validation. Each product's bindings are keyed by its constant name, so the two editors resolve
 * separate presenters, view models and providers within one kernel.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Melrotra.Common.Clipboard;
using Melrotra.Components;
using Melrotra.Components.Base;
using Melrotra.Components.ClipboardContainer;
using Melrotra.Components.EmptyWorkspaceModule;
using Melrotra.Components.OfficeIntegration;
using Melrotra.Components.OfficeIntegration.Office2007;
using Melrotra.Components.Tree;
using Melrotra.PatternBase;
using Melrotra.Solution;
using Melrotra.Solution.OfficeIntegrationContainer;
using Melrotra.Solution.OfficeIntegrationContainer.Office2007;
using Melrotra.Tests.Solution;
using Melrotra.Validation;
using Ninject;
using Ninject.Modules;
using Xunit;

namespace Melrotra.Tests.Components
{
    /// <summary>
    /// The PowerPoint and Word ribbon editors on the test solution, through their presenters, view
    /// models, ribbons and clipboard commands; their views are WPF controls and stay out.
    /// </summary>
    public class RibbonEditorTests
    {
        /// <summary>
        /// Used both as the Ninject binding name and as the OfficeProduct Name attribute looked up
        /// in the saved solution file.
        /// </summary>
        private const string Word = Office2007WordSolutionModule.OfficeIntegrationWord2007;
        private const string PowerPoint = Office2007PowerPointSolutionModule.OfficeIntegrationPowerPoint2007;
        /// <summary>
        /// The elements in the per-language ribbon files are in this namespace, so the LINQ to XML
        /// lookups below must qualify names with it.
        /// </summary>
        private static readonly XNamespace CustomUi = "http://schemas.microsoft.com/office/2006/01/customui";

        [Fact]
        public void TheEditorsChangeBothRibbonsAndSaveThemIntoTheSolutionAndARibbonFilePerLanguage()
        {
            using (var solution = new TestSolution())
            using (var kernel = Compose(solution))
            {
                // Editor is bound as a singleton per name, so these are the only two editor
                // instances in the kernel.
                var word = kernel.Get<Editor>(Word);
                var powerPoint = kernel.Get<Editor>(PowerPoint);
                TestSolution.Load(kernel);
                word.Presenter.Show();
                powerPoint.Presenter.Show();

                // Nodes walks depth first, so the order is the seeded Word ribbon's tab, then its
                // group, then its button.
                Assert.Equal(new[] { "WordTab", "WordDocuments", "NewLetter" }, Nodes(word.Root).Select(node => node.IdName));
                Assert.Equal("PB1", powerPoint.Root.SelectedItem.Id);
                Assert.True(powerPoint.Root.Children[0].IsExpanded);

                // Together these add a second tab holding a group with a Wizard button; the saved
                // file below expects that tab's button to carry the DocumentProperties command.
                word.Press("Tab");
                word.Press("Group");
                word.Press("Wizard");
                powerPoint.Press("Group");
                // The new group is kept because the selection changes below and its Id is checked
                // in the saved file and in the saved expanded items.
                var newGroup = powerPoint.Root.SelectedItem;
                powerPoint.Select("PB1");
                powerPoint.Clipboard.Cut();
                // Right after the cut, with PB1 still selected, pasting is refused, so the new
                // group is made the paste target next.
                Assert.False(powerPoint.Clipboard.CanPaste());
                powerPoint.Root.SelectedItem = newGroup;
                // The pasted button keeps its IdName, InsertPicture, but gets an Id different from
                // PB1, as checked below.
                powerPoint.Clipboard.Paste();
                powerPoint.Select("PB2");
                // Deleting PB2 leaves Picture as the only button label in the PowerPoint ribbon
                // files.
                powerPoint.Press("Delete");
                // After this the saved tree settings hold no selected item, and their expanded
                // items are PT1, PG1 and the new group.
                powerPoint.Presenter.Show();
                word.Presenter.Save();
                powerPoint.Presenter.Save();
                kernel.Get<ISolutionHandler>().Save();

                var root = XDocument.Load(solution.FilePath).Root;
                // Products are keyed by Name, so each editor's saved section is found by the same
                // constant its bindings use.
                var products = root.Element("OfficeIntegration").Elements("OfficeProduct").ToDictionary(product => (string)product.Attribute("Name"));
                var wordTabs = products[Word].Element("Tabs").Elements("Tab").ToList();
                Assert.Equal(2, wordTabs.Count);
                Assert.Equal("DocumentProperties", (string)wordTabs[1].Element("Group").Element("Button").Attribute("CommandName"));
                var powerPointGroups = products[PowerPoint].Descendants("Group").ToList();
                Assert.Equal(new[] { "PG1", newGroup.Id }, powerPointGroups.Select(group => (string)group.Attribute("Id")));
                // PG1 is left empty by the cut, and the new group holds the one moved button.
                Assert.Empty(powerPointGroups[0].Elements());
                var moved = powerPointGroups[1].Elements("Button").Single();
                Assert.Equal("InsertPicture", (string)moved.Attribute("IdName"));
                Assert.NotEqual("PB1", (string)moved.Attribute("Id"));
                var settings = root.Element("TreeNavigatedViewModelSettings").Element("Office2007PowerPointRibbon");
                Assert.Null(settings.Element("SelectedItem"));
                Assert.Equal(new[] { "PT1", "PG1", newGroup.Id }, settings.Descendants("ExpandedItem").Select(item => item.Value));

                // A ribbon file is written for each of these language codes, named by the
                // translator's pattern.
                foreach (var language in new[] { 1033, 1031 })
                {
                    var wordRibbon = XDocument.Load(RibbonFile(solution, "Word", language));
                    var wizard = wordRibbon.Descendants(CustomUi + "tab").Last().Descendants(CustomUi + "button").Single();
                    // The tag attribute holds the command as an XML snippet, and the Wizard button
                    // is the only button in the last tab.
                    Assert.Equal("<command name=\"DocumentProperties\" />", (string)wizard.Attribute("tag"));
                    var powerPointRibbon = XDocument.Load(RibbonFile(solution, "PowerPoint", language));
                    Assert.Equal(new[] { "Picture" }, powerPointRibbon.Descendants(CustomUi + "button").Select(button => (string)button.Attribute("label")));
                }
            }
        }

        /// <summary>
        /// The editor validates the labels the tree gives on each save; the solution's validator
        /// checks the items of galleries as it checks those of menus.
        /// </summary>
        [Fact]
        public void ALabelWithMarkupIsRefusedInTheEditorAndInAGallery()
        {
            using (var solution = new TestSolution())
            using (var kernel = Compose(solution))
            {
                var word = kernel.Get<Editor>(Word);
                var levels = new List<ValidationLevel>();
                word.Presenter.OnValidationDescriptorChanged += (sender, e) => levels.Add(e.Value.Level);
                TestSolution.Load(kernel);
                word.Presenter.Show();
                var letter = Nodes(word.Root).Last();

                // Markup outside translate tags makes the label an error, and the error also shows
                // on the tab above the button.
                letter.ValidatedLabel.Value = "<b>Letter</b>";
                word.Presenter.Save();

                Assert.Equal(ValidationLevel.Error, letter.ValidatedLabel.ValidationLevel);
                Assert.Contains("<translate>", letter.ValidatedLabel.ValidationText);
                Assert.Equal(ValidationLevel.Error, word.Root.Children[0].ValidationLevel);

                letter.ValidatedLabel.Value = "<translate>Letter</translate>";
                word.Presenter.Save();

                // One descriptor change per save, Error then Default, so nothing else was reported
                // in between.
                Assert.Equal(new List<ValidationLevel> { ValidationLevel.Error, ValidationLevel.Default }, levels);
                Assert.Equal(ValidationLevel.Default, word.Root.Children[0].ValidationLevel);

                var factory = kernel.Get<IOffice2007Factory>();
                // The gallery with a marked-up item is attached straight to the PowerPoint tab's
                // single child, outside the editor, so only the validator sees it.
                var gallery = factory.CreateGallery();
                var item = factory.CreateButton();
                item.Label = "<b>Picture</b>";
                gallery.Children.Add(item);
                var tab = kernel.Get<ProductRibbon>(PowerPoint).OfficeIntegration.Tabs.Single();
                ((IOfficeIntegrationCommandContainer)tab.Children.Single()).Children.Add(gallery);

                // At least one of the results Validate returns must have Error level, which the
                // gallery item's label brings.
                Assert.Contains(kernel.Get<IOfficeIntegrationValidator>(PowerPoint).Validate(), result => result.Level == ValidationLevel.Error);
            }
        }

        private static string RibbonFile(TestSolution solution, string product, int language)
        {
            // The file lies in a per-product folder under Ribbons, which Compose creates, and its
            // name is the pattern filled with the language code.
            return Path.Combine(solution.Folder, "Ribbons", product, string.Format(Office2007RibbonTranslator.RibbonFileNamePattern, language));
        }

        private static IEnumerable<IOfficeIntegrationViewModel> Nodes(ITreeNodeViewModel node)
        {
            // Pre-order, depth first: each child comes before its own descendants. The cast fails
            // for any node that is not an office-integration view model.
            return node.Children.Cast<IOfficeIntegrationViewModel>().SelectMany(child => new[] { child }.Concat(Nodes(child)));
        }

        /// <summary>
        /// The solution modules with the editors' shared modules, and the bindings each product's
        /// module makes but those of its views; the clipboard (a WPF one) is held in memory.
        /// </summary>
        private static IKernel Compose(TestSolution solution)
        {
            // ComponentModule and both ribbon modules are added to the modules the test solution's
            // kernel already loads.
            var kernel = solution.CreateKernel(new ComponentModule(), new Office2007WordRibbonModule(), new Office2007PowerPointRibbonModule());
            // Rebind drops any earlier clipboard binding, and the memory clipboard serializes data
            // as the tree clipboard tests show.
            kernel.Rebind<IClipboardProvider>().To<TreeClipboardTests.MemoryClipboard>().InSingletonScope();
            // Named cut, copy and paste ribbon commands, under the names the root module uses.
            kernel.Bind<IRibbonCommand>().To<CutCommand>().Named(RootModule.CutCommand);
            kernel.Bind<IRibbonCommand>().To<CopyCommand>().Named(RootModule.CopyCommand);
            kernel.Bind<IRibbonCommand>().To<PasteCommand>().Named(RootModule.PasteCommand);
            BindEditor<Office2007WordPresenter, Office2007WordRibbonProvider>(kernel, Word, solution);
            BindEditor<Office2007PowerPointPresenter, Office2007PowerPointRibbonProvider>(kernel, PowerPoint, solution);
            // The ribbon files are written into these per-product folders.
            Directory.CreateDirectory(Path.Combine(solution.Folder, "Ribbons", "Word"));
            Directory.CreateDirectory(Path.Combine(solution.Folder, "Ribbons", "PowerPoint"));
            return kernel;
        }

        private static void BindEditor<TPresenter, TRibbonProvider>(IKernel kernel, string name, TestSolution solution)
            where TPresenter : IComponentPresenter
            where TRibbonProvider : IRibbonProvider
        {
            // Editor is a singleton under the product name, and every other binding here applies
            // only when an ancestor in the resolution chain has that name. So Get<Editor>(name)
            // builds that product's presenter, provider and view model.
            kernel.Bind<Editor>().ToSelf().InSingletonScope().Named(name);
            kernel.Bind<IComponentPresenter>().To<TPresenter>().WhenAnyAncestorNamed(name).InSingletonScope();
            kernel.Bind<IRibbonProvider>().To<TRibbonProvider>().WhenAnyAncestorNamed(name).InSingletonScope();
            kernel.Bind<IOfficeIntegrationRootViewModel>().To<OfficeIntegrationRootViewModel>().WhenAnyAncestorNamed(name).InSingletonScope();
            kernel.Bind<IOfficeIntegrationExportBootstrapperFactory>().To<OfficeIntegrationExportBootstrapperFactory>().WhenAnyAncestorNamed(name);
            // The bootstrapper is given the product name as its resolution context name.
            kernel.Bind<IOfficeIntegrationExportBootstrapper>().To<OfficeIntegrationExportBootstrapper>().WhenAnyAncestorNamed(name).WithConstructorArgument("resolutionContextName", name);
            // One module instance per product, made over this solution, is returned as a constant.
            kernel.Bind<IOfficeIntegrationExportBootstrapperModuleProvider>().ToConstant(new JetForTheExport(solution)).WhenAnyAncestorNamed(name);
            kernel.Bind<IClipboardInteractor>().To<ClipboardInteractor>().WhenAnyAncestorNamed(name);
            kernel.Bind<ICopyCommand>().To<OfficeIntegrationCopyCommand>().WhenAnyAncestorNamed(name);
            kernel.Bind<ICutCommand>().To<OfficeIntegrationCutCommand>().WhenAnyAncestorNamed(name);
            kernel.Bind<IPasteCommand>().To<OfficeIntegrationPasteCommand>().WhenAnyAncestorNamed(name);
            kernel.Bind<IViewModelClipboardFormatProvider>().To<Office2007ViewModelClipboardFormatProvider>().WhenAnyAncestorNamed(name);
            // The saver is a singleton named by product, and on activation it registers itself
            // with the solution's content storage, with the name as its text.
            kernel.Bind<IOfficeRibbonAndToolbarSaver>().To<OfficeRibbonAndToolbarSaver>().InSingletonScope().Named(name).OnActivation((context, saver) =>
                context.Kernel.Get<ISolutionContentStorageRegistrar>().RegisterSolutionContentSaver(new SolutionContentSaverDescriptor { Saver = saver, Text = name }));
            // Resolving it once here runs the activation above, so the saver is registered before
            // any solution Save.
            kernel.Get<IOfficeRibbonAndToolbarSaver>(name);
        }

        /// <summary>
        /// What a product's component and its view are given.
        /// </summary>
        public class Editor
        {
            private readonly IRibbonProvider ribbonProvider;

            public Editor(IComponentPresenter presenter, IOfficeIntegrationRootViewModel root, IRibbonProvider ribbonProvider, IClipboardInteractor clipboard)
            {
                this.Presenter = presenter;
                this.Root = root;
                this.ribbonProvider = ribbonProvider;
                this.Clipboard = clipboard;
            }

            public IComponentPresenter Presenter { get; }

            public IOfficeIntegrationRootViewModel Root { get; }

            public IClipboardInteractor Clipboard { get; }

            public void Select(string id)
            {
                // Single throws if no node, or more than one node, has that Id.
                this.Root.SelectedItem = Nodes(this.Root).Single(node => node.Id == id);
            }

            /// <summary>
            /// Presses the ribbon's button, or menu entry, of that label.
            /// </summary>
            public void Press(string label)
            {
                // Tabs come from this product's ribbon provider, called with null, and their items
                // are flattened across groups.
                var items = this.ribbonProvider.GetRibbonTabs(null).SelectMany(tab => tab.Groups).SelectMany(group => group.Items).ToList();
                // Menu entries are flattened in beside the plain buttons, so a label on either can
                // be pressed. Single below requires the label to be unique across all of them.
                var buttons = items.OfType<IRibbonButtonViewModel>().Concat(items.OfType<IRibbonMenuViewModel>().SelectMany(menu => menu.Items));
                var command = buttons.Single(button => button.Label == label).Command;
                // A disabled command fails the test here rather than silently doing nothing.
                Assert.True(command.CanExecute(null));
                command.Execute(null);
            }
        }

        /// <summary>
        /// The export's own kernel reads the languages database through the test too.
        /// </summary>
        private sealed class JetForTheExport : NinjectModule, IOfficeIntegrationExportBootstrapperModuleProvider
        {
            private readonly TestSolution solution;

            public JetForTheExport(TestSolution solution)
            {
                this.solution = solution;
            }

            /// <summary>
            /// Hands the export's kernel a fresh instance of this module over the same solution.
            /// </summary>
            public IEnumerable<INinjectModule> AdditionalModules => new INinjectModule[] { new JetForTheExport(this.solution) };

            /// <summary>
            /// Lets the test solution add its Jet answers to whichever kernel loads this module.
            /// </summary>
            public override void Load() => this.solution.AnswerForJet(this.Kernel);
        }
    }
}
