/*
 * Edits a Word master template's margins component through its presenter, view models and
 * clipboard commands, then saves. It then reopens the same package in a kernel without component
 * bindings and reads IConfiguration to check what was written. The test plays the component
 * itself. Margins, resolved by the module's name, is handed the presenter and the clipboard
 * interactor. BindMargins makes those bindings apply only below that name. LayoutSet builds each
 * layout set with one A5 landscape page setup whose margins and distances are all 2 cm.
 */
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Melrotra.Common.Clipboard;
using Melrotra.Components;
using Melrotra.Components.ClipboardContainer;
using Melrotra.Components.Tree;
using Melrotra.Components.WordMargins;
using Melrotra.PatternBase;
using Melrotra.Solution;
using Melrotra.Tests.Components;
using Melrotra.Tests.Solution;
using Melrotra.WordMasterTemplate.WordMargins;
using Ninject;
using Ninject.Extensions.Factory;
using Xunit;

namespace Melrotra.Tests.Packages
{
    /// <summary>
    ///   The margins component on a Word master template package, through its presenter, view
    ///   models and clipboard commands as its module binds them; its views are WPF and stay out.
    /// </summary>
    public class WordMarginsComponentTests
    {
        [Fact]
        public void AChangedMarginAndLayoutSetsCutAndCopiedArePastedAndSavedIntoConfigXml()
        {
            using (var solution = new TestSolution())
            {
                var package = PackageEditorTests.WordTemplate(solution, new XElement("LayoutSets", LayoutSet("Letter"), LayoutSet("Memo")));
                using (var kernel = PackageEditorTests.OpenPackage(solution, package, BindMargins))
                {
                    // Requesting Margins by the module name is what brings the
                    // WhenAnyAncestorNamed bindings into play for its presenter and clipboard
                    // interactor.
                    var margins = kernel.Get<Margins>(WordMarginsComponentModule.ModuleName);
                    margins.Presenter.Show();
                    var root = kernel.Get<IMarginsRootViewModel>();
                    var letter = (IMarginItemViewModel)root.Children[0];
                    // Letter, the layout set written with IsSelected true, is expected to be the
                    // selection after Show.
                    Assert.Same(letter, root.SelectedItem);
                    var pageSetup = (IPageSetupViewModel)letter.Children.Single();
                    // Traced from LayoutSet: PaperSize A5, Orientation Landscape, and TopMargin 2
                    // with unit cm.
                    Assert.Equal("A5 Landscape 2 cm", string.Join(" ", pageSetup.PaperSizes[pageSetup.PaperSize], pageSetup.Orientations[pageSetup.Orientation], pageSetup.TopMargin));
                    // Edits Letter's top margin before Letter is cut, so the edit has to travel
                    // with the cut and the paste.
                    pageSetup.TopMargin = "3 in";

                    // A cut layout set goes after the selected one; a copy beside its original
                    // gets a name of its own.
                    margins.Clipboard.Cut();
                    Assert.Equal(new[] { "Memo" }, IdNames(root));
                    root.SelectedItem = (IMarginItemViewModel)root.Children[0];
                    // Trace: cutting Letter leaves Memo; with Memo selected, the paste gives Memo,
                    // Letter; copying Memo, which the result shows is still selected, and pasting
                    // puts Memo2 right after it.
                    margins.Clipboard.Paste();
                    margins.Clipboard.Copy();
                    margins.Clipboard.Paste();
                    Assert.Equal(new[] { "Memo", "Memo2", "Letter" }, IdNames(root));
                    margins.Presenter.Save();
                    kernel.Get<IMelrotraFileSaver>().Save();
                }

                // No component bindings this time; the configuration model is read straight from
                // the saved package.
                using (var kernel = PackageEditorTests.OpenPackage(solution, package, k => { }))
                {
                    var layoutSets = kernel.Get<IConfiguration>().LayoutSets;
                    Assert.Equal(new[] { "Memo", "Memo2", "Letter" }, layoutSets.Select(layoutSet => layoutSet.IdName));
                    // Letter, now last, keeps the 3 in it had when it was cut; Memo, first, keeps
                    // the 2 cm from the XML.
                    Assert.Equal("3 in", layoutSets.Last().PageSetups.Single().TopMargin.CreateString());
                    Assert.Equal("2 cm", layoutSets.First().PageSetups.Single().TopMargin.CreateString());
                }
            }
        }

        /// <summary>
        ///   The designer shows the component again each time it is selected; a margin changed and
        ///   a layout set deleted before stay so, and are saved.
        /// </summary>
        [Fact]
        public void EditsMadeBeforeTheComponentIsShownAgainAreKeptAndSaved()
        {
            using (var solution = new TestSolution())
            {
                var package = PackageEditorTests.WordTemplate(solution, new XElement("LayoutSets", LayoutSet("Letter"), LayoutSet("Memo")));
                using (var kernel = PackageEditorTests.OpenPackage(solution, package, BindMargins))
                {
                    var margins = kernel.Get<Margins>(WordMarginsComponentModule.ModuleName);
                    margins.Presenter.Show();
                    var root = kernel.Get<IMarginsRootViewModel>();
                    ((IPageSetupViewModel)root.Children[0].Children[0]).TopMargin = "3 in";
                    // Selects Memo, which the named delete command then removes.
                    root.SelectedItem = (IMarginItemViewModel)root.Children[1];
                    kernel.Get<IRibbonCommand>(WordMarginsComponentModule.DeleteWordMarginItemCommand).Execute();
                    // The second Show, as on reselection, is expected to keep both the margin edit
                    // and the deletion.
                    margins.Presenter.Show();
                    margins.Presenter.Save();
                    kernel.Get<IMelrotraFileSaver>().Save();
                }

                using (var kernel = PackageEditorTests.OpenPackage(solution, package, k => { }))
                {
                    var layoutSet = kernel.Get<IConfiguration>().LayoutSets.Single();
                    // Only Letter is left, with its edited top margin.
                    Assert.Equal("Letter 3 in", layoutSet.IdName + " " + layoutSet.PageSetups.Single().TopMargin.CreateString());
                }
            }
        }

        /// <summary>
        ///   A margin written where the decimal separator is a comma reads the same where it is a
        ///   dot.
        /// </summary>
        [Fact]
        public void AMarginWithADecimalCommaIsReadAsWritten()
        {
            var culture = CultureInfo.CurrentCulture;
            // en-US uses a dot as its decimal separator, so reading the text 2,5 as 2.5 cannot
            // come from the culture; the previous culture is restored in finally for tests that
            // run after this one on the same thread.
            CultureInfo.CurrentCulture = new CultureInfo("en-US");
            try
            {
                using (var solution = new TestSolution())
                {
                    var layoutSet = LayoutSet("Letter");
                    // Replaces the TopMargin's text while keeping its cm unit attribute.
                    layoutSet.Descendants("TopMargin").Single().Value = "2,5";
                    var package = PackageEditorTests.WordTemplate(solution, new XElement("LayoutSets", layoutSet));
                    using (var kernel = PackageEditorTests.OpenPackage(solution, package, k => { }))
                    {
                        Assert.Equal(2.5, kernel.Get<IConfiguration>().LayoutSets.Single().PageSetups.Single().TopMargin.Value);
                    }
                }
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        private static string[] IdNames(ITreeNodeViewModel root)
        {
            // Each child is cast to the margin item view model; a child of any other kind would
            // throw.
            return root.Children.Cast<IMarginItemViewModel>().Select(item => item.IdName).ToArray();
        }

        /// <summary>
        ///   A layout set of config.xml with one page setup, selected when it is Letter.
        /// </summary>
        private static XElement LayoutSet(string idName)
        {
            // The page setup's IdName is the layout set's name followed by A5, for example
            // LetterA5.
            var pageSetup = new XElement("PageSetup", new XAttribute("IdName", idName + "A5"), new XAttribute("Label", "A5"), new XAttribute("PaperSize", "A5"), new XAttribute("Orientation", "Landscape"));
            // All seven margins and distances get the value 2 with unit cm.
            foreach (var name in new[] { "TopMargin", "LeftMargin", "RightMargin", "BottomMargin", "Gutter", "HeaderDistance", "FooterDistance" })
            {
                pageSetup.Add(new XElement(name, new XAttribute("Unit", "cm"), "2"));
            }

            // The bool is written as true or false, so only Letter carries IsSelected true.
            return new XElement("LayoutSet", new XAttribute("IdName", idName), new XAttribute("Label", idName), new XAttribute("IsSelected", idName == "Letter"), new XElement("PageSetups", pageSetup));
        }

        /// <summary>
        ///   WordMarginsComponentModule's bindings that need no view, below the component played by
        ///   the test.
        /// </summary>
        private static void BindMargins(IKernel kernel)
        {
            const string Name = WordMarginsComponentModule.ModuleName;
            kernel.Rebind<IClipboardProvider>().To<TreeClipboardTests.MemoryClipboard>().InSingletonScope();
            kernel.Load(new ComponentModule());
            // Singleton and named; resolving Margins by this name creates the ancestor that the
            // conditional bindings below look for.
            kernel.Bind<Margins>().ToSelf().InSingletonScope().Named(Name);
            // MarginsPresenter serves as IComponentPresenter only under the named Margins, and as
            // a singleton within the kernel.
            kernel.Bind<IComponentPresenter>().To<MarginsPresenter>().WhenAnyAncestorNamed(Name).InSingletonScope();
            // Singleton, so the root view model the test resolves is the one the presenter fills.
            kernel.Bind<IMarginsRootViewModel>().To<MarginsRootViewModel>().InSingletonScope();
            kernel.Bind<ILayoutSetViewModel>().To<LayoutSetViewModel>();
            kernel.Bind<IPageSetupViewModel>().To<PageSetupViewModel>();
            kernel.Bind<IPageSetupContainerPresenter>().To<PageSetupContainerPresenter>();
            // ToFactory lets Ninject.Extensions.Factory generate an implementation of the factory
            // interface that creates view models through the kernel.
            kernel.Bind<IMarginsViewModelFactory>().ToFactory();
            // Named after the module's constant, so the test can fetch the delete command by that
            // name.
            kernel.Bind<IRibbonCommand>().To<DeleteWordMarginItemCommand>().Named(WordMarginsComponentModule.DeleteWordMarginItemCommand);
            // The clipboard interactor and its copy, cut and paste commands are bound only under
            // the named Margins, so requests outside it don't match these bindings.
            kernel.Bind<IClipboardInteractor>().To<ClipboardInteractor>().WhenAnyAncestorNamed(Name);
            kernel.Bind<ICopyCommand>().To<WordMarginsCopyCommand>().WhenAnyAncestorNamed(Name);
            kernel.Bind<ICutCommand>().To<WordMarginsCutCommand>().WhenAnyAncestorNamed(Name);
            kernel.Bind<IPasteCommand>().To<WordMarginsPasteCommand>().WhenAnyAncestorNamed(Name);
        }

        /// <summary>
        ///   What the margins component and its view are given below its name.
        /// </summary>
        public class Margins
        {
            /// <summary>
            /// Ninject resolves both parameters as part of the named Margins request, so the
            /// bindings conditioned on that name apply to them.
            /// </summary>
            public Margins(IComponentPresenter presenter, IClipboardInteractor clipboard)
            {
                this.Presenter = presenter;
                this.Clipboard = clipboard;
            }

            public IComponentPresenter Presenter { get; }

            public IClipboardInteractor Clipboard { get; }
        }
    }
}
