/*
 * Composes the PowerPoint add-in's kernel the way its connection does and checks its ribbon
 * callbacks and document handling on OfficeStandIn.PowerPoint objects. Compose first edits the
 * test solution file, adding a theme button PB3 and a smart object gallery PY1 to group PG1. It
 * then creates the kernel, loads the add-in modules, rebinds database, clipboard, dialog and
 * picture services and loads the solution. ConnectAddIn writes the ribbon files, starts the add-in
 * and hands it a ribbon. Tests that need more solution changes save them before calling Compose,
 * since the solution is loaded there; Control looks up a ribbon control in the custom UI, tied to
 * a presentation's first window.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Melrotra.ApplicationCommon.Localization;
using Melrotra.Common.Clipboard;
using Melrotra.CustomDialog;
using Melrotra.CustomDialog.ContentChooser;
using Melrotra.Localization;
using Melrotra.Localization.Engine;
using Melrotra.PowerPointAddIn;
using Melrotra.Solution;
using Melrotra.Solution.DataItemContainer;
using Melrotra.Solution.MasterPropertyContainer;
using Melrotra.Solution.OfficeIntegrationContainer;
using Melrotra.Solution.OfficeIntegrationContainer.Office2007;
using Melrotra.Solution.PowerPoint.Controller.Picture;
using Melrotra.Tests.Solution;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using Ninject;
using Xunit;
using StandIn = OfficeStandIn.PowerPoint;

namespace Melrotra.Tests.PowerPoint
{
    /// <summary>
    ///   The add-in as PowerPoint drives it: its kernel composed as OnConnection composes it, but
    ///   for the dialog modules, which bind WPF views (the commands that open a dialog, inserting
    ///   content and pictures, are checked by reading), and the ribbon's callbacks answered by the
    ///   controller through the handlers, on the PowerPoint stand-in. The solution's ribbon gets a
    ///   theme button and a smart object gallery; its files are written as the designer writes
    ///   them.
    /// </summary>
    public class AddInTests
    {
        /// <summary>
        /// The same name binds the ProductRibbon and the IOfficeIntegrationTranslator that
        /// ConnectAddIn uses to write the ribbon files.
        /// </summary>
        private const string PowerPointRibbon = Office2007PowerPointSolutionModule.OfficeIntegrationPowerPoint2007;

        /// <summary>
        ///   The Default user's group grants InsertPicture: without a licence it is refused all the
        ///   same, the first time too, when the licence check throws. Answering doesn't make
        ///   PowerPoint ask for every control again.
        /// </summary>
        [Fact]
        public void TheCustomUIIsTheSolutionsRibbonFileAndWithoutALicenceNoControlIsEnabled()
        {
            using (var solution = new TestSolution())
            using (var kernel = Compose(solution))
            {
                // Handed to OawRibbonLoad so each Invalidate call the add-in makes is counted.
                var ribbon = new CountingRibbonUI();
                var addIn = ConnectAddIn(kernel, solution, ribbon);

                var customUI = addIn.GetCustomUI("Microsoft.PowerPoint.Presentation");

                var file = XDocument.Load(Path.Combine(solution.Folder, "Ribbons", "PowerPoint", "melrotra.Ribbon.1033.xml"));
                // The custom UI must match, node for node, the 1033 ribbon file ConnectAddIn wrote
                // from the solution's tabs.
                Assert.True(XNode.DeepEquals(file.Root, XDocument.Parse(customUI).Root));
                // PB1's tag carries the command and its argument from the solution file.
                Assert.Equal("<command name=\"InsertPicture\" argument=\"Pictures\" />", StandIn.RibbonControl.FromCustomUI(customUI, "PB1", null).Tag);
                // PB1 is asked twice, so both the first licence check and a later one are covered;
                // PB3 and PY1 are the controls Compose added.
                foreach (var id in new[] { "PB1", "PB1", "PB3", "PY1" })
                {
                    Assert.False(addIn.IsRibbonControlEnabled(StandIn.RibbonControl.FromCustomUI(customUI, id, null)));
                }

                Assert.Equal(0, ribbon.Invalidated);
            }
        }

        /// <summary>
        ///   A licence file that is not XML stops the licence check with another exception than
        ///   the licence's own: the controls stay disabled all the same.
        /// </summary>
        [Fact]
        public void WithALicenceFileThatIsNotXmlNoControlIsEnabled()
        {
            using (var solution = new TestSolution())
            using (var kernel = Compose(solution))
            {
                Directory.CreateDirectory(Path.Combine(solution.Folder, "Licenses"));
                // The file's content is plain text, so reading it as XML fails before any licence
                // rule applies.
                File.WriteAllText(Path.Combine(solution.Folder, "Licenses", "plain.lcf"), "no licence");
                var addIn = ConnectAddIn(kernel, solution);

                var customUI = addIn.GetCustomUI("Microsoft.PowerPoint.Presentation");

                // PB1 is asked twice again, so a repeat after the failed check stays disabled as
                // well.
                foreach (var id in new[] { "PB1", "PB1", "PB3" })
                {
                    Assert.False(addIn.IsRibbonControlEnabled(StandIn.RibbonControl.FromCustomUI(customUI, id, null)));
                }
            }
        }

        /// <summary>
        ///   A dynamic menu's command is found by its name in lower case, whatever the casing
        ///   rules of the user's culture.
        /// </summary>
        [Fact]
        public void ADynamicMenuGetsItsContentCallbackInATurkishCulture()
        {
            using (var solution = new TestSolution())
            {
                var solutionFile = XDocument.Load(solution.FilePath);
                // The menu is added to PG1 and saved before Compose, since Compose loads the
                // solution.
                solutionFile.Descendants("Group").Single(element => (string)element.Attribute("Id") == "PG1").Add(XElement.Parse("<DynamicMenu Id=\"PD1\" IdName=\"Insert\" Label=\"Insert\" Visible=\"true\" Enabled=\"true\" CommandName=\"DocumentSpecialInsert\" Size=\"large\" />"));
                solutionFile.Save(solution.FilePath);
                var culture = CultureInfo.CurrentCulture;
                using (var kernel = Compose(solution))
                {
                    // Set after Compose but before ConnectAddIn, so the ribbon files and the
                    // custom UI are produced under Turkish casing rules, where lowering "I" gives
                    // a dotless "ı" and a culture-sensitive lower-casing of "Insert" does not give
                    // "insert".
                    CultureInfo.CurrentCulture = new CultureInfo("tr-TR");
                    try
                    {
                        var customUI = XDocument.Parse(ConnectAddIn(kernel, solution).GetCustomUI("Microsoft.PowerPoint.Presentation"));

                        var menu = customUI.Descendants().Single(element => (string)element.Attribute("id") == "PD1");
                        // The callback name drops the "Document" prefix of the command name
                        // DocumentSpecialInsert.
                        Assert.Equal("SubMenuContentGet_SpecialInsert", (string)menu.Attribute("getContent"));
                    }
                    finally
                    {
                        // Restored in finally so a failed assertion does not leave later tests
                        // running in tr-TR.
                        CultureInfo.CurrentCulture = culture;
                    }
                }
            }
        }

        [Fact]
        public void AThemeButtonAppliesTheFirstThemeOfItsDefinitionToThePresentation()
        {
            using (var solution = new TestSolution())
            using (var kernel = Compose(solution))
            {
                // Each theme is made with its own name and two size values; Blue's differ from
                // Green's, so the asserted page size shows which theme was applied.
                var green = PowerPointTests.Theme(solution, "Green", 9144000, 5143500);
                var blue = PowerPointTests.Theme(solution, "Blue", 12192000, 6858000);
                // The PresentationThemeDefinition element matches PB3's CommandArgument and holds
                // both themes joined by ";", Green first.
                var configuration = new XElement("MasterTemplateConfiguration", new XElement("ThemeDefinition", new XElement("PresentationThemeDefinition", green + ";" + blue)));
                var path = PowerPointTests.Presentation(solution, "Themes.pptx", standIn =>
                {
                    // The configuration is stored as a presentation tag; two slides are added so
                    // the theme can be checked on each.
                    standIn.Tags.Add("melrotraPowerPointMasterTemplateConfiguration", configuration.ToString());
                    standIn.Slides.Add(1, PpSlideLayout.ppLayoutCustom);
                    standIn.Slides.Add(2, PpSlideLayout.ppLayoutCustom);
                });
                var addIn = ConnectAddIn(kernel, solution);
                var presentation = solution.PowerPoint.Presentations.Open(path);

                // The click uses the control bound to the opened presentation's window, so the
                // command acts on that presentation.
                addIn.OawCmdBarCtrlClick(Control(addIn, "PB3", presentation));

                // The slide size is Green's, the first theme of the definition, not Blue's.
                Assert.Equal(new[] { 720f, 405f }, new[] { presentation.PageSetup.SlideWidth, presentation.PageSetup.SlideHeight });
                Assert.Equal(new[] { "Green", "Green" }, presentation.Slides.Cast<StandIn.Slide>().Select(slide => slide.Design.Name));
            }
        }

        [Fact]
        public void TheSmartObjectGalleryListsTheSmartObjectsAndInsertsTheOneClicked()
        {
            using (var solution = new TestSolution())
            {
                var solutionFile = XDocument.Load(solution.FilePath);
                // Marking the Slides data item with PowerPointSmartObjects="1" puts it in the
                // smart objects chooser's root list, which the next step reads to find its folder.
                solutionFile.Root.Elements("DataItem").Single(item => (string)item.Element("IDName") == "Slides").Descendants("ShowIn").Single().SetAttributeValue("PowerPointSmartObjects", "1");
                solutionFile.Save(solution.FilePath);
                using (var kernel = Compose(solution))
                {
                    var folder = kernel.Get<IPathLocationProvider>().GetPath(kernel.Get<IDataItemHandler>().GetPowerPointSmartObjectsChooserRootDataItemList().Single(item => item.Label == "Slides"));
                    // The folder is created so the smart object files can be written into it.
                    Directory.CreateDirectory(folder);
                    var content = PowerPointTests.Presentation(solution, "Chart.pptx", standIn =>
                    {
                        var shapes = standIn.Slides.Add(1, PpSlideLayout.ppLayoutCustom).Shapes;
                        shapes.AddTextbox("Bar");
                        shapes.AddTextbox("Axis");
                    });
                    // Both smart objects share one content presentation whose slide holds two text
                    // boxes; Chart.oso has a 1033 label and Logo.oso only a 1031 one.
                    PowerPointTests.SmartObject(Path.Combine(folder, "Chart.oso"), "<Item Language=\"1033\">Bar chart</Item>", 1, content);
                    PowerPointTests.SmartObject(Path.Combine(folder, "Logo.oso"), "<Item Language=\"1031\">Firmenlogo</Item>", 1, content);
                    var path = PowerPointTests.Presentation(solution, "Target.pptx", standIn => standIn.Slides.Add(1, PpSlideLayout.ppLayoutCustom));
                    var addIn = ConnectAddIn(kernel, solution);
                    var presentation = solution.PowerPoint.Presentations.Open(path);
                    var gallery = Control(addIn, "PY1", presentation);

                    // The gallery is read as PowerPoint would read it: the count first, then each
                    // label by index.
                    var labels = Enumerable.Range(0, addIn.GalleryGetItemsCount(gallery)).Select(index => addIn.GalleryGetItemLabel(gallery, index)).ToList();
                    // The click uses the index of "Bar chart" in the listed order, which the test
                    // does not fix; the assertions sort the labels instead.
                    addIn.GalleryItemClick(gallery, "item", labels.IndexOf("Bar chart"));

                    // Logo.oso's only label is in 1031, and the gallery shows "Logo", the file's
                    // name without its extension.
                    Assert.Equal(new[] { "Bar chart", "Logo" }, labels.OrderBy(label => label));
                    Assert.Equal(125, addIn.GalleryGetItemImage(gallery, 0).Height);
                    var group = ((StandIn.Slide)presentation.Slides[1]).Shapes.Cast<StandIn.Shape>().Single();
                    // The inserted smart object arrives as one group holding the two text boxes in
                    // their order.
                    Assert.Equal(new[] { "Bar", "Axis" }, group.GroupItems.Select(shape => shape.Text));
                }
            }
        }

        [Fact]
        public void AnOpenedPresentationHasItsExpressionsResolvedAndItsTextInItsLanguage()
        {
            using (var solution = new TestSolution())
            using (var kernel = Compose(solution))
            {
                var path = PowerPointTests.Presentation(solution, "Expressions.pptx", standIn =>
                {
                    // The zoawLangId tag gives the presentation the language 1031.
                    standIn.Tags.Add("zoawLangId", "1031");
                    standIn.Slides.Add(1, PpSlideLayout.ppLayoutCustom).Shapes.AddTextbox("Hello [[Translation(Greeting)]]!");
                });
                // Connected before the presentation is opened, so the add-in is in place when Open
                // runs.
                ConnectAddIn(kernel, solution);

                var shape = ((StandIn.Slide)solution.PowerPoint.Presentations.Open(path).Slides[1]).Shapes.Cast<StandIn.Shape>().Single();

                // The expression is replaced by the "Greeting" translation that Compose registered
                // for culture 1031; the text around it is kept.
                Assert.Equal("Hello Guten Tag!", shape.Text);
                // The text's language follows the presentation's tag.
                Assert.Equal(MsoLanguageID.msoLanguageIDGerman, shape.LanguageID);
            }
        }

        /// <summary>
        ///   As OnConnection composes the add-in's kernel, up to the loaded solution; the Jet
        ///   databases answer through the test, and the dialogs and the clipboard, WPF's, are played
        ///   by it.
        /// </summary>
        private static IKernel Compose(TestSolution solution)
        {
            var solutionFile = XDocument.Load(solution.FilePath);
            var group = solutionFile.Descendants("Group").Single(element => (string)element.Attribute("Id") == "PG1");
            // The two controls are added to PG1 and saved before the kernel exists, so the
            // solution loaded below contains them.
            group.Add(
                XElement.Parse("<Button Id=\"PB3\" IdName=\"Theme\" Label=\"Theme\" Visible=\"true\" Enabled=\"true\" CommandName=\"SetPresentationTheme\" CommandArgument=\"PresentationThemeDefinition\" Size=\"large\" />"),
                XElement.Parse("<Gallery Id=\"PY1\" IdName=\"SmartObjects\" Label=\"Smart objects\" Visible=\"true\" Enabled=\"true\" CommandName=\"InsertSmartObject\" Size=\"large\" />"));
            solutionFile.Save(solution.FilePath);

            var kernel = StartComposition.CreateKernel();
            AddInComposition.LoadModules(kernel);
            // From here Rebind replaces module bindings: master properties load nothing, and the
            // clipboard and simple dialogs are PowerPointTests' classes.
            solution.AnswerForJet(kernel);
            kernel.Rebind<IMasterPropertyLoader>().ToConstant(new MasterPropertiesWithoutJet());
            kernel.Rebind<IClipboardProvider>().To<PowerPointTests.Clipboard>();
            kernel.Bind<IContentChooserProvider>().To<ContentChooserProvider>();
            kernel.Bind<IContentChooserFactory>().To<ContentChooserFactory>();
            kernel.Bind<ISimpleDialogPresenter>().To<PowerPointTests.Dialog>();
            // PictureHandler gets null for its itemBrowserDialogPresenter argument, so Ninject
            // does not resolve that presenter.
            kernel.Rebind<IPictureHandler>().To<PictureHandler>().WithConstructorArgument("itemBrowserDialogPresenter", (object)null);
            // Loaded after the rebinds, so the solution loads through them.
            StartComposition.LoadSolution(kernel);
            // Gives "Greeting" the text "Guten Tag" for culture 1031 only; it is registered on
            // LocalizationDictionary.Instance rather than in the kernel.
            LocalizationDictionary.Instance.RegisterTranslator(new StringTranslator(new Dictionary<string, IDictionary<CultureInfo, string>>
            {
                ["Greeting"] = new Dictionary<CultureInfo, string> { [new CultureInfo(1031)] = "Guten Tag" }
            }));
            return kernel;
        }

        /// <summary>
        ///   The designer writes the ribbon files; then the rest of OnConnection, PowerPoint
        ///   handing its ribbon to the add-in.
        /// </summary>
        private static Connect ConnectAddIn(IKernel kernel, TestSolution solution, IRibbonUI ribbon = null)
        {
            // The folder must exist before the translator saves the ribbon files into it.
            Directory.CreateDirectory(Path.Combine(solution.Folder, "Ribbons", "PowerPoint"));
            // ConnectAddIn runs once per kernel: a second call would add a second ProductRibbon
            // binding under this name, and Ninject's Get would then find two.
            kernel.Bind<ProductRibbon>().ToSelf().Named(PowerPointRibbon);
            kernel.Get<IOfficeIntegrationTranslator>(PowerPointRibbon).Save(kernel.Get<ProductRibbon>(PowerPointRibbon).OfficeIntegration.Tabs);

            var addIn = new Connect();
            // Started only after the ribbon files are written; OawRibbonLoad then hands over the
            // given ribbon or a new OfficeStandIn RibbonUI.
            AddInComposition.Start(kernel, solution.PowerPoint, addIn);
            addIn.OawRibbonLoad(ribbon ?? new StandIn.RibbonUI());
            return addIn;
        }

        private static StandIn.RibbonControl Control(Connect addIn, string id, StandIn.Presentation presentation)
        {
            // The custom UI is fetched anew, and the control is tied to the presentation's first
            // window, PowerPoint windows being indexed from 1.
            return StandIn.RibbonControl.FromCustomUI(addIn.GetCustomUI("Microsoft.PowerPoint.Presentation"), id, (StandIn.DocumentWindow)presentation.Windows[1]);
        }

        /// <summary>
        ///   PowerPoint's ribbon, counting how often it is asked to query every control again.
        /// </summary>
        private class CountingRibbonUI : IRibbonUI
        {
            /// <summary>
            /// Counts only full invalidations; InvalidateControl is ignored.
            /// </summary>
            public int Invalidated { get; private set; }

            public void Invalidate()
            {
                this.Invalidated++;
            }

            public void InvalidateControl(string ControlID)
            {
            }
        }

        private class MasterPropertiesWithoutJet : IMasterPropertyLoader
        {
            /// <summary>
            /// Loads nothing, so the add-in starts with no master properties from the database.
            /// </summary>
            public void Load()
            {
            }
        }
    }
}
