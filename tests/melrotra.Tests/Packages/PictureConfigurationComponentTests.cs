/*
 * Drives a Word master template's pictures component through its presenter, view models and
 * clipboard commands, all resolved from a package kernel. After saving, it reopens the same
 * package in a fresh kernel and reads IPictureConfiguration to check what was written. Every
 * package is built from Pictures, two pictures with one page setup each, so each test starts from
 * known values. BindPictures adds the component's bindings, with an in-memory clipboard that cut
 * and paste share. The presenter and the cut and paste commands are concrete classes, which
 * Ninject builds through implicit self-binding without bindings of their own.
 */
using System.Linq;
using System.Xml.Linq;
using Melrotra.Common.Clipboard;
using Melrotra.Components;
using Melrotra.Components.ClipboardContainer;
using Melrotra.Components.PictureConfiguration;
using Melrotra.PatternBase;
using Melrotra.Solution;
using Melrotra.Solution.Word;
using Melrotra.Solution.WordMasterTemplate.Pictures;
using Melrotra.Tests.Components;
using Melrotra.Tests.Solution;
using Ninject;
using Xunit;
using static Melrotra.Solution.WordMasterTemplate.Pictures.OutputProfileSpecific;

namespace Melrotra.Tests.Packages
{
    /// <summary>
    ///   The pictures component of a Word master template, in package kernels composed as the
    ///   designer composes them, through its presenter, view models and commands as its module
    ///   binds them; its view is WPF and is played by the test.
    /// </summary>
    public class PictureConfigurationComponentTests
    {
        [Fact]
        public void APageSetupsPositionAndAnOutputProfilesDataUsageAreSavedAndReadBack()
        {
            using (var solution = new TestSolution())
            {
                var package = PackageEditorTests.WordTemplate(solution, Pictures());
                using (var kernel = PackageEditorTests.OpenPackage(solution, package, BindPictures))
                {
                    // A concrete class with no binding here, built by Ninject's implicit
                    // self-binding; it fills the singleton root view model read on the next lines.
                    var presenter = kernel.Get<PictureConfigurationPresenter>();
                    presenter.Show();
                    // Takes the first picture, Logo, then its only page setup; the tree's children
                    // are cast to the page setup view model.
                    var pageSetup = (IPageSetupSpecificViewModel)kernel.Get<IPictureConfigurationViewModel>().Children[0].Children[0];
                    // Traced from the XML: PaperSize A4, Orientation Portrait, and
                    // HorizontalPosition 2 with unit cm, shown together as value and unit.
                    Assert.Equal("A4 Portrait 2 cm", string.Join(" ", pageSetup.PaperSizes[pageSetup.PaperSize], pageSetup.Orientations[pageSetup.Orientation], pageSetup.HorizontalPositionValueAndUnit));
                    var profile = pageSetup.OutputProfileSpecificViewModels.Single();
                    // The Printer profile's data usage starts at UseDefined.
                    Assert.Equal(UseData.UseDefined, profile.DataUsage);

                    // Changes the horizontal reference, value and unit, and the vertical
                    // alignment; the horizontal alignment and the vertical reference and value are
                    // left as they were.
                    pageSetup.HorizontalRelativeTo = HorizontalRelativeTo.Margin;
                    pageSetup.HorizontalPositionValueAndUnit = "3 in";
                    pageSetup.VerticalPositionAlignmnent = VerticalAlignment.Bottom;
                    profile.DataUsage = UseData.UseNone;
                    // The presenter's Save runs before the file saver's; once this kernel is
                    // disposed, only the package carries the edits to the next one.
                    presenter.Save();
                    kernel.Get<IMelrotraFileSaver>().Save();
                }

                using (var kernel = PackageEditorTests.OpenPackage(solution, package, BindPictures))
                {
                    var pageSetup = kernel.Get<IPictureConfiguration>().Pictures.First().PageSetupSpecifics.Single();
                    // Expected text traced: Margin and 3 in are the edits, Left is kept, Page and
                    // 1 cm come from the XML, and Bottom is the edit; CreateString joins value and
                    // unit.
                    Assert.Equal("Margin Left 3 in Page Bottom 1 cm", string.Join(" ", pageSetup.HorizontalRelativeTo, pageSetup.HorizontalPositionAlignmnent, pageSetup.HorizontalPosition.CreateString(), pageSetup.VerticalRelativeTo, pageSetup.VerticalPositionAlignmnent, pageSetup.VerticalPosition.CreateString()));
                    // The data usage change reaches the profile's model, not only its view model.
                    Assert.Equal(UseData.UseNone, pageSetup.OutputProfileSpecifics.Single().DataUsage);
                }
            }
        }

        /// <summary>
        ///   The designer shows the component again each time it is selected; a position changed
        ///   before stays so, and is saved.
        /// </summary>
        [Fact]
        public void APositionChangedBeforeTheComponentIsShownAgainIsKeptAndSaved()
        {
            using (var solution = new TestSolution())
            {
                var package = PackageEditorTests.WordTemplate(solution, Pictures());
                using (var kernel = PackageEditorTests.OpenPackage(solution, package, BindPictures))
                {
                    var presenter = kernel.Get<PictureConfigurationPresenter>();
                    presenter.Show();
                    var root = kernel.Get<IPictureConfigurationViewModel>();
                    ((IPageSetupSpecificViewModel)root.Children[0].Children[0]).HorizontalPositionValueAndUnit = "2 in";
                    // The second Show, as on reselection, is expected to keep the 2 in entered
                    // before it, and the save afterwards writes it.
                    presenter.Show();
                    presenter.Save();
                    kernel.Get<IMelrotraFileSaver>().Save();
                }

                using (var kernel = PackageEditorTests.OpenPackage(solution, package, BindPictures))
                {
                    // The first picture's position reads back as 2 in, not the 2 cm from the XML.
                    Assert.Equal("2 in", kernel.Get<IPictureConfiguration>().Pictures.First().PageSetupSpecifics.Single().HorizontalPosition.CreateString());
                }
            }
        }

        /// <summary>
        ///   A position written where the decimal separator is a comma is read as written.
        /// </summary>
        [Fact]
        public void APositionWithADecimalCommaIsReadAsWritten()
        {
            using (var solution = new TestSolution())
            {
                var pictures = Pictures();
                // Replaces the text of the first HorizontalPosition, the Logo picture's, while
                // keeping its attributes, so the unit stays cm.
                pictures.Descendants("HorizontalPosition").First().Value = "2,5";
                var package = PackageEditorTests.WordTemplate(solution, pictures);
                using (var kernel = PackageEditorTests.OpenPackage(solution, package, BindPictures))
                {
                    // The text 2,5 is expected to read as 2.5; this test leaves the current
                    // culture of the run as it is.
                    Assert.Equal(2.5, kernel.Get<IPictureConfiguration>().Pictures.First().PageSetupSpecifics.Single().HorizontalPosition.Value);
                }
            }
        }

        /// <summary>
        ///   A page setup cut from one picture and pasted onto another goes there last, with its
        ///   output profiles and under a name that its new siblings don't have.
        /// </summary>
        [Fact]
        public void APageSetupCutAndPastedOntoAnotherPictureIsSavedThere()
        {
            using (var solution = new TestSolution())
            {
                var package = PackageEditorTests.WordTemplate(solution, Pictures());
                using (var kernel = PackageEditorTests.OpenPackage(solution, package, BindPictures))
                {
                    var presenter = kernel.Get<PictureConfigurationPresenter>();
                    presenter.Show();
                    var root = kernel.Get<IPictureConfigurationViewModel>();
                    var cut = kernel.Get<PictureConfigurationCutCommand>();
                    // Built on request like the presenter; any clipboard provider resolved from
                    // this kernel is the single in-memory one bound in BindPictures, so a cut made
                    // here can be pasted here.
                    var paste = kernel.Get<PictureConfigurationPasteCommand>();
                    // Selects Logo's only page setup, so that the cut acts on it.
                    root.SelectedItem = (IPictureItemViewModel)root.Children[0].Children[0];
                    cut.Execute();
                    Assert.Empty(root.Children[0].Children);
                    // Until a picture is selected as the target, paste is expected to be
                    // unavailable.
                    Assert.False(paste.CanExecute());

                    // Children[1] is the Signature picture, which already has a page setup named
                    // A4.
                    root.SelectedItem = (IPictureItemViewModel)root.Children[1];
                    paste.Execute();
                    presenter.Save();
                    kernel.Get<IMelrotraFileSaver>().Save();
                }

                using (var kernel = PackageEditorTests.OpenPackage(solution, package, BindPictures))
                {
                    var pictures = kernel.Get<IPictureConfiguration>().Pictures.ToList();
                    Assert.Empty(pictures[0].PageSetupSpecifics);
                    // The pasted page setup comes after Signature's own A4 and, since A4 is taken
                    // there, is renamed A42; each keeps its one output profile.
                    Assert.Equal(new[] { "A4 1", "A42 1" }, pictures[1].PageSetupSpecifics.Select(pageSetup => pageSetup.IdName + " " + pageSetup.OutputProfileSpecifics.Count));
                }
            }
        }

        /// <summary>
        ///   The bindings of PictureConfigurationComponentModule that need no view.
        /// </summary>
        private static void BindPictures(IKernel kernel)
        {
            // Rebind replaces any clipboard provider the package kernel binds with an in-memory
            // one, in singleton scope so that cut and paste share its contents.
            kernel.Rebind<IClipboardProvider>().To<TreeClipboardTests.MemoryClipboard>().InSingletonScope();
            // Loads the shared component bindings before the component's own.
            kernel.Load(new ComponentModule());
            // Singleton, so the test reads the same root view model that the presenter fills.
            kernel.Bind<IPictureConfigurationViewModel>().To<PictureConfigurationViewModel>().InSingletonScope();
            kernel.Bind<IPictureConfigurationViewModelFactory>().To<PictureConfigurationViewModelFactory>();
            // Named after the module's constant, so a request by that name gets this delete
            // command.
            kernel.Bind<IRibbonCommand>().To<DeletePictureConfigurationItemCommand>().Named(PictureConfigurationComponentModule.DeleteItemCommand);
            kernel.Bind<ICopyCommand>().To<PictureConfigurationCopyCommand>();
        }

        /// <summary>
        ///   Two pictures, each with a page setup of the same name for A4 portrait, placed from the
        ///   page's left and top, and a printer profile with a picture of its own.
        /// </summary>
        private static XElement Pictures()
        {
            // Ids 1 and 2; both page setups are named A4, which the paste test relies on.
            return new XElement("Pictures", Picture("1", "Logo"), Picture("2", "Signature"));
        }

        private static XElement Picture(string id, string idName)
        {
            // Sources are derived from idName, giving Logo.png and Logo-print.png for the first
            // picture; the picture sits 2 cm from the page's left and 1 cm from its top.
            return new XElement(
                "Picture",
                new XAttribute("Id", id),
                new XAttribute("IdName", idName),
                new XElement(
                    "PageSetupSpecifics",
                    new XElement(
                        "PageSetupSpecific",
                        new XAttribute("IdName", "A4"),
                        new XAttribute("PaperSize", "A4"),
                        new XAttribute("Orientation", "Portrait"),
                        new XElement("Source", new XAttribute("Value", idName + ".png")),
                        new XElement("HorizontalPosition", new XAttribute("Relative", "Page"), new XAttribute("Alignment", "Left"), new XAttribute("Unit", "cm"), "2"),
                        new XElement("VerticalPosition", new XAttribute("Relative", "Page"), new XAttribute("Alignment", "Top"), new XAttribute("Unit", "cm"), "1"),
                        new XElement("OutputProfileSpecifics", new XElement("OutputProfileSpecific", new XAttribute("Type", "Print"), new XAttribute("Id", "Printer"), new XElement("Source", new XAttribute("Value", idName + "-print.png")))))));
        }
    }
}
