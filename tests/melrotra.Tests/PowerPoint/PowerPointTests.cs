using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Ionic.Zip;
using Melrotra.Common;
using Melrotra.Common.Clipboard;
using Melrotra.Connectors;
using Melrotra.CustomDialog;
using Melrotra.Localization;
using Melrotra.Localization.Engine;
using Melrotra.Office.Controller.Expressions;
using Melrotra.Office.Facade;
using Melrotra.PowerPointMasterTemplate;
using Melrotra.Solution;
using Melrotra.Solution.ContentConfiguration;
using Melrotra.Solution.ContentItems;
using Melrotra.Solution.ContentReader;
using Melrotra.Solution.MasterPropertyContainer;
using Melrotra.Solution.PowerPoint.Controller;
using Melrotra.Solution.PowerPoint.Controller.Content;
using Melrotra.Solution.PowerPoint.Controller.Language;
using Melrotra.Solution.PowerPoint.Controller.Picture;
using Melrotra.Solution.PowerPoint.Controller.SmartObject;
using Melrotra.Solution.PowerPoint.Controller.Themes;
using Melrotra.Solution.PowerPoint.Facade;
using Melrotra.Solution.PowerPoint.Interface;
using Melrotra.Solution.Shortcut;
using Melrotra.Solution.ThemeDefinitionContainer;
using Melrotra.Tests.Solution;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using Ninject;
using Xunit;
using StandIn = OfficeStandIn.PowerPoint;

namespace Melrotra.Tests.PowerPoint
{
    /// <summary>
    ///   The add-in's handlers as their modules bind them, working through the PowerPoint facade on
    ///   presentations of the PowerPoint stand-in.
    /// </summary>
    public class PowerPointTests
    {
        /// <summary>
        /// Writes two tags with a separate PowerPoint and reads them back through the facade. It
        /// then expects ClearMelrotraTags to drop the configuration, while the language and the
        /// project id set just before it survive a save and a reopen.
        /// </summary>
        [Fact]
        public void APresentationOpenedThroughTheFacadeKeepsItsTagsAcrossASaveAndAFailedSaveIsReported()
        {
            using (var solution = new TestSolution())
            using (var kernel = Compose(solution))
            {
                var path = Presentation(solution, "Tags.pptx", presentation =>
                {
                    presentation.Tags.Add("zoawLangId", "1031");
                    presentation.Tags.Add("OawPowerPointMasterTemplateConfiguration", "<Old />");
                });
                var application = kernel.Get<IOfficeFacade>(PowerPointFacadeModule.OfficePowerPointFacade).GetApplication();
                // A path with no file must give null and not throw.
                Assert.Null(application.OpenFile(Path.Combine(solution.Folder, "Missing.pptx")));

                var opened = (IPresentation)application.OpenFile(path);
                // The zoawLangId tag holds the string "1031"; it comes back as the number 1031,
                // German.
                Assert.Equal(1031, opened.GetLanguageLcid());
                Assert.Equal("<Old />", opened.GetMelrotraConfiguration());
                opened.SetMelrotraConfiguration("<New />");
                opened.SetPresentationProjectId("P7");
                Assert.Equal("<New />", opened.GetMelrotraConfiguration());
                // The reopen below still finds P7, so clearing the tags leaves the project id that
                // was set before it.
                opened.ClearMelrotraTags();
                opened.Save();
                // Closes without a further save, so the reopen sees only what Save wrote.
                opened.CloseWithoutSaveKeepApplicationOpen();

                var reopened = (IPresentation)application.OpenFile(path);
                Assert.False(reopened.HasMelrotraConfiguration());
                Assert.Equal("P7", reopened.GetPresentationProjectId());
                Assert.Equal(1031, reopened.GetLanguageLcid());

                // FileShare.None keeps the file locked while the presentation saves again; that
                // failure is expected as a COMException.
                using (File.Open(path, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    Assert.Throws<System.Runtime.InteropServices.COMException>(() => reopened.Save());
                }
            }
        }

        /// <summary>
        /// Hooks the open event to run the content handler and expects a single event per open.
        /// Slide and master expressions are expected to be resolved, and each text shape keeps its
        /// source in the officatworkExpressionTag tag.
        /// </summary>
        [Fact]
        public void OpeningAPresentationResolvesTheExpressionsOfItsSlidesAndMastersOnce()
        {
            using (var solution = new TestSolution())
            using (var kernel = Compose(solution))
            {
                // A 40x20 PNG under the Pictures folder; the image expression names it by its full
                // path.
                var picture = Path.Combine(solution.Folder, "Pictures", "logo.png");
                using (var bitmap = new Bitmap(40, 20))
                {
                    bitmap.Save(picture, ImageFormat.Png);
                }

                var path = Presentation(solution, "Expressions.pptx", presentation =>
                {
                    presentation.Tags.Add("zoawLangId", "1031");
                    // Profile data keyed by uid MP1: field Street with value Main Street.
                    // Profile(Address, Street) reaches it through the MasterProperty MP1 named
                    // Address, added below.
                    presentation.Tags.Add("OawDocPropSource", "<Data><DocProp UID=\"MP1\"><Field Name=\"Street\" Value=\"Main Street\" /></DocProp></Data>");
                    var shapes = presentation.Slides.Add(1, PpSlideLayout.ppLayoutCustom).Shapes;
                    shapes.AddTextbox("Hello [[Translation(Greeting)]]!");
                    shapes.AddTextbox("[[Once(Profile(Address, Street))]]");
                    var placeholder = shapes.AddTextbox("[[PowerPointImage(logo, '" + picture + "')]]");
                    // Left is set to 30 so the picture that replaces this text box can be shown to
                    // keep the position (30f below).
                    placeholder.Left = 30;
                    ((StandIn.Master)presentation.SlideMaster).Shapes.AddTextbox("[[Translation(Greeting)]]");
                });
                kernel.Get<IMasterProperties>().Add(new MasterProperty("MP1", "Address"));
                var facade = kernel.Get<IOfficeFacade>(PowerPointFacadeModule.OfficePowerPointFacade);
                var application = (PowerPointApplication)facade.GetApplication();
                // A second GetApplication before the open; the assertions still expect one event
                // and each expression resolved once.
                facade.GetApplication();
                var handled = 0;
                application.RaisePresentationOpenEvent += (sender, e) =>
                {
                    handled++;
                    kernel.Get<IContentHandler>().ProcessExpressionsOnPresentation(e.Presentation);
                };

                application.OpenFile(path);

                Assert.Equal(1, handled);
                var shapes = ((StandIn.Slide)solution.PowerPoint.ActivePresentation.Slides[1]).Shapes.Cast<StandIn.Shape>().ToList();
                // The third shape has become a picture and has no text.
                Assert.Equal(new[] { "Hello Guten Tag!", "Main Street", null }, shapes.Select(shape => shape.Text));
                // The Once text keeps an empty expression tag, while the translated text keeps its
                // full source.
                Assert.Equal(new[] { "Hello [[Translation(Greeting)]]!", string.Empty }, shapes.Take(2).Select(shape => shape.Tags["officatworkExpressionTag"]));
                Assert.Equal(new object[] { MsoShapeType.msoPicture, 30f, picture }, new object[] { shapes[2].Type, shapes[2].Left, shapes[2].Picture });
                Assert.StartsWith("[[PowerPointImage(logo", shapes[2].Tags["officatworkExpressionTag"]);
                // The master's text box is resolved with the same translation.
                Assert.Equal("Guten Tag", ((StandIn.Master)solution.PowerPoint.ActivePresentation.SlideMaster).Shapes.Cast<StandIn.Shape>().Single().Text);
            }
        }

        /// <summary>
        /// Expects the presentation's language 1031 on the shapes of its slides only; the master's
        /// shape is left at msoLanguageIDNone.
        /// </summary>
        [Fact]
        public void TheSlidesTakeTheLanguageOfThePresentation()
        {
            using (var solution = new TestSolution())
            using (var kernel = Compose(solution))
            {
                var presentation = Open(kernel, Presentation(solution, "Language.pptx", standIn =>
                {
                    standIn.Tags.Add("zoawLangId", "1031");
                    standIn.Slides.Add(1, PpSlideLayout.ppLayoutCustom).Shapes.AddTextbox("Text");
                    ((StandIn.Master)standIn.SlideMaster).Shapes.AddTextbox("Master");
                }));

                kernel.Get<ILanguageHandler>().SetPresentationLanguageOnSlides(presentation.Slides, presentation);

                var standInPresentation = (StandIn.Presentation)solution.PowerPoint.ActivePresentation;
                Assert.Equal(MsoLanguageID.msoLanguageIDGerman, standInPresentation.Slides[1].Shapes.Cast<StandIn.Shape>().Single().LanguageID);
                Assert.Equal(MsoLanguageID.msoLanguageIDNone, ((StandIn.Master)standInPresentation.SlideMaster).Shapes.Cast<StandIn.Shape>().Single().LanguageID);
            }
        }

        /// <summary>
        ///   The themes come from the presentation's template configuration; each theme entry is a
        ///   set of theme files, the first of which gives the design and the slide size.
        /// </summary>
        [Fact]
        public void ThemesApplyToThePresentationAndToSelectedSlidesAndReapplyingReusesTheirDesigns()
        {
            using (var solution = new TestSolution())
            using (var kernel = Compose(solution))
            {
                // Sizes are in EMU, at 12700 to a point: Blue is 960x540 pt, Green 720x405 and
                // Grey 720x540.
                var blue = Theme(solution, "Blue", 12192000, 6858000);
                var green = Theme(solution, "Green", 9144000, 5143500);
                var grey = Theme(solution, "Grey", 9144000, 6858000);
                // Entries of a definition are split by ';' and the files of an entry by '|'.
                // PresentationThemeDefinition therefore has entry 0 = Blue and entry 1 = Green
                // with Grey.
                var configuration = new XElement(
                    "MasterTemplateConfiguration",
                    new XElement(
                        "ThemeDefinition",
                        new XElement("DefaultThemeDefinition", blue),
                        new XElement("PresentationThemeDefinition", blue + ";" + green + "|" + grey),
                        new XElement("ObjectThemeDefinition", grey)));
                var presentation = Open(kernel, Presentation(solution, "Themes.pptx", standIn =>
                {
                    standIn.Tags.Add("melrotraPowerPointMasterTemplateConfiguration", configuration.ToString());
                    standIn.Slides.Add(1, PpSlideLayout.ppLayoutCustom).Shapes.AddTextbox("One");
                    standIn.Slides.Add(2, PpSlideLayout.ppLayoutCustom);
                }));
                var themes = kernel.Get<IThemesHandler>();
                var standInPresentation = (StandIn.Presentation)solution.PowerPoint.ActivePresentation;
                var slides = standInPresentation.Slides.Cast<StandIn.Slide>().ToList();

                // Index 1 picks the Green|Grey entry; the 720x405 slide size expected below is
                // that of Green, its first file.
                themes.ApplyThemeToPresentation(presentation.Slides, presentation, "PresentationThemeDefinition", 1, true);

                Assert.Equal(new[] { 720f, 405f }, new[] { standInPresentation.PageSetup.SlideWidth, standInPresentation.PageSetup.SlideHeight });
                Assert.Same(slides[0].Design, slides[1].Design);
                Assert.Equal("Green", slides[0].Design.Name);
                // The theme tag joins the file names of the entry with no separator, on every
                // slide and on its shapes.
                Assert.Equal(new[] { "Green.thmxGrey.thmx", "Green.thmxGrey.thmx" }, presentation.Slides.Select(slide => slide.ThemeTag));
                Assert.Equal("Green.thmxGrey.thmx", presentation.Slides[0].Shapes.Single().ThemeTag);

                // Entry 0 goes to the second slide alone, so the first slide keeps Green.
                themes.ApplyThemeToSlides(new[] { presentation.Slides[1] }, presentation, "PresentationThemeDefinition", 0, false);

                Assert.Equal(new[] { "Green", "Blue" }, slides.Select(slide => slide.Design.Name));
                Assert.Equal(new[] { "Green.thmxGrey.thmx", "Blue.thmx" }, presentation.Slides.Select(slide => slide.ThemeTag));
                // The design count is taken before reapplying; the reapply must add no design.
                var designs = standInPresentation.Designs.Count;

                // Reapplying from the slides' tags leaves each slide with the design it had.
                themes.UpdateSlidesThemeReapplyExisting(presentation.Slides, presentation, new[] { "PresentationThemeDefinition" }, new[] { "ObjectThemeDefinition" }, "DefaultThemeDefinition");

                Assert.Equal(designs, standInPresentation.Designs.Count);
                Assert.Equal(new[] { "Green", "Blue" }, slides.Select(slide => slide.Design.Name));
            }
        }

        /// <summary>
        ///   A theme package gives its six accent colours, in RGB or as the last value of a system
        ///   colour; what is no theme package gives none.
        /// </summary>
        [Fact]
        public void ThemeColoursAreTheAccentsOfTheThemesColourScheme()
        {
            using (var solution = new TestSolution())
            using (var kernel = Compose(solution))
            {
                var theme = Theme(solution, "Blue", 12192000, 6858000);
                var notATheme = Path.Combine(solution.Folder, "Pictures.zip");
                using (var zip = new ZipFile())
                {
                    zip.AddEntry("logo.txt", "logo");
                    zip.Save(notATheme);
                }

                // The two paths that are no theme package give no colours. The theme listed twice
                // gives its six accents twice, in list order.
                var colors = kernel.Get<IThemeColorsHandler>().GetThemeColors(new[] { theme, Path.Combine(solution.Folder, "Pictures", "logo.txt"), notATheme, theme });

                // Accent 2 is the sysClr windowText, taken as its lastClr 000000; the others are
                // the srgbClr values that Theme writes.
                var accents = new[] { 0x4472C4, 0x000000, 0xA5A5A5, 0xFFC000, 0x5B9BD5, 0x70AD47 };
                // Color.FromArgb(int) reads 0x4472C4 with alpha 0, so alpha is set to 255 on both
                // sides before comparing.
                Assert.Equal(accents.Concat(accents).Select(rgb => Color.FromArgb(255, Color.FromArgb(rgb)).ToArgb()), colors.Select(color => color.ToArgb()));
            }
        }

        /// <summary>
        ///   The gallery lists a thumbnail of each smart object under the chooser roots shown for
        ///   smart objects, labelled in the user's language; inserting one groups the shapes of its
        ///   slide into the current slide. Its content is the presentation language's, else the
        ///   default's.
        /// </summary>
        [Fact]
        public void TheSmartObjectGalleryListsTheThumbnailsOfTheSmartObjectsAndInsertsOneGrouped()
        {
            using (var solution = new TestSolution())
            {
                var file = XDocument.Load(solution.FilePath);
                // Turns on PowerPointSmartObjects for the Slides data item and saves the file
                // before the kernel is composed, so that the chooser root list below holds Slides.
                file.Root.Elements("DataItem").Single(item => (string)item.Element("IDName") == "Slides").Descendants("ShowIn").Single().SetAttributeValue("PowerPointSmartObjects", "1");
                file.Save(solution.FilePath);
                using (var kernel = Compose(solution))
                {
                    var folder = kernel.Get<IPathLocationProvider>().GetPath(kernel.Get<Melrotra.Solution.DataItemContainer.IDataItemHandler>().GetPowerPointSmartObjectsChooserRootDataItemList().Single(item => item.Label == "Slides"));
                    Directory.CreateDirectory(folder);
                    // The content slide has a title placeholder and two text boxes; only the text
                    // boxes are expected in the inserted group.
                    var content = Presentation(solution, "Chart.pptx", standIn =>
                    {
                        var shapes = standIn.Slides.Add(1, PpSlideLayout.ppLayoutCustom).Shapes;
                        shapes.AddPlaceholder(PpPlaceholderType.ppPlaceholderTitle, "Title");
                        shapes.AddTextbox("Bar");
                        shapes.AddTextbox("Axis");
                    });
                    // Chart has two thumbnails and an English label. Logo has one thumbnail and
                    // only a German label, so the expected "Logo" is the label set's Default, even
                    // though the presentation is in 1031.
                    SmartObject(Path.Combine(folder, "Chart.oso"), "<Item Language=\"1033\">Bar chart</Item>", 2, content);
                    SmartObject(Path.Combine(folder, "Logo.oso"), "<Item Language=\"1031\">Firmenlogo</Item>", 1, content);
                    var presentation = Open(kernel, Presentation(solution, "Target.pptx", standIn =>
                    {
                        standIn.Tags.Add("zoawLangId", "1031");
                        standIn.Slides.Add(1, PpSlideLayout.ppLayoutCustom);
                    }));
                    var gallery = kernel.Get<ISmartObjectHandler>();

                    var count = gallery.GetSmartObjectItemsCount(presentation);
                    var labels = Enumerable.Range(0, count).Select(index => gallery.GetTitleFromSmartObject(presentation, index)).ToList();
                    // One gallery entry per thumbnail, numbered where a smart object has more than
                    // one; the entries are sorted because their order is not pinned.
                    Assert.Equal(new[] { "Bar chart 1", "Bar chart 2", "Logo" }, labels.OrderBy(label => label));
                    // The 500x250 thumbnail comes back at half size, 250x125.
                    Assert.Equal(new[] { 250, 125 }, new[] { gallery.GetThumbnailImageFromSmartObject(presentation, 0).Width, gallery.GetThumbnailImageFromSmartObject(presentation, 0).Height });

                    // The content exists only in 1033, marked as default, while the target is in
                    // 1031, so the default content is inserted.
                    gallery.InsertObject(presentation, labels.IndexOf("Bar chart 1"));

                    // The single shape is a group of the two text boxes, without the content's
                    // title placeholder.
                    var group = ((StandIn.Slide)solution.PowerPoint.ActivePresentation.Slides[1]).Shapes.Cast<StandIn.Shape>().Single();
                    Assert.Equal(MsoShapeType.msoGroup, group.Type);
                    Assert.Equal(new[] { "Bar", "Axis" }, group.GroupItems.Select(shape => shape.Text));
                    // One clipboard clear per insert; the presentation count of 1 below means the
                    // smart object's content presentation was closed again.
                    Assert.Equal(1, Clipboard.Cleared);
                    Assert.Equal(1, solution.PowerPoint.Presentations.Count);
                }
            }
        }

        /// <summary>
        ///   Expressions take translations in the presentation's language and the profile data of
        ///   its master properties; their arguments are expressions, quoted or plain text. What
        ///   can't be resolved stays as it is written.
        /// </summary>
        [Fact]
        public void ExpressionsResolveInTheirFormsAndWhatCantBeResolvedStaysAsWritten()
        {
            using (var solution = new TestSolution())
            using (var kernel = Compose(solution))
            {
                var presentation = Open(kernel, Presentation(solution, "Parser.pptx", standIn =>
                {
                    standIn.Tags.Add("zoawLangId", "1031");
                    standIn.Tags.Add("OawDocPropSource", "<Data><DocProp UID=\"MP1\"><Field Name=\"Street\" Value=\"Main Street\" /></DocProp></Data>");
                }));
                kernel.Get<IMasterProperties>().Add(new MasterProperty("MP1", "Address"));
                var resolver = kernel.Get<IExpressionResolver>();

                // Spaces inside the brackets and arguments quoted with ' or " are accepted. Text
                // outside brackets stays, even the quoted 'Greeting'.
                Assert.Equal(
                    "Guten Tag, Main Street! (Guten Tag) 'Greeting' Main Street",
                    resolver.ResolveExpressionInText("[[Translation(Greeting)]], [[ Profile(Address, Street) ]]! ([[Once(Translation('Greeting'))]]) 'Greeting' [[Profile(\"Address\", Street)]]", presentation));
                // An image expression resolves to its file argument.
                Assert.Equal("logo.png", resolver.ResolveExpression("[[PowerPointImage(logo, 'logo.png')]]", presentation));
                Assert.Equal("Pictures/logo.png", resolver.ResolveExpression("Pictures/logo.png", presentation));
                // An expression without brackets resolves as a whole; text that is no expression
                // comes back unchanged.
                Assert.Equal("Guten Tag", resolver.ResolveExpression("Translation(Greeting)", presentation));

                // In turn: an unknown function, a missing key, a profile with one argument, an
                // unknown field, an empty Once, an unclosed parenthesis, trailing text and
                // unclosed brackets; each stays as written.
                var unresolved = "[[Unknown(Greeting)]] [[Translation(Missing)]] [[Profile(Address)]] [[Profile(Address, Zip)]] [[Once()]] [[Translation(Greeting]] [[Translation(Greeting) and more]] [[Translation(Greeting)";
                Assert.Equal(unresolved, resolver.ResolveExpressionInText(unresolved, presentation));
                // An inner expression that fails leaves the whole outer expression as written.
                Assert.Equal("[[Translation(Unknown(Greeting))]]", resolver.ResolveExpression("[[Translation(Unknown(Greeting))]]", presentation));
            }
        }

        /// <summary>
        ///   The modules the add-in's handlers are bound in, with the master template's package
        ///   modules for the presentation's template and, of the two smart object modules, the
        ///   handler's; the WPF clipboard and dialog views stand outside and are played by the test.
        /// </summary>
        private static IKernel Compose(TestSolution solution)
        {
            var kernel = solution.CreateKernel(
                new MelrotraFileBaseModule(),
                new ContentItemsModule(),
                new ThemeDefinitionModule(),
                new ContentConfigurationModule(),
                new PowerPointMasterTemplateModule(),
                new ContentReaderModule(),
                new ShortcutModule(),
                new ConnectorModule(),
                new ExpressionResolverModule(),
                new ThemesModule(),
                new SmartObjectHandlerModule(),
                new PowerPointControllerModule());
            // Cleared is static, so it is reset for every kernel; the gallery test asserts a count
            // of 1.
            Clipboard.Cleared = 0;
            kernel.Rebind<IClipboardProvider>().To<Clipboard>();
            kernel.Bind<ISimpleDialogPresenter>().To<Dialog>();
            // The picture handler gets null for its browser dialog presenter, so it never opens a
            // picture browser.
            kernel.Rebind<IPictureHandler>().To<PictureHandler>().WithConstructorArgument("itemBrowserDialogPresenter", (object)null);
            TestSolution.Load(kernel);
            // Greeting is Guten Tag for 1031 and Good day for 1033. It goes into the process-wide
            // LocalizationDictionary.Instance.
            LocalizationDictionary.Instance.RegisterTranslator(new StringTranslator(new Dictionary<string, IDictionary<CultureInfo, string>>
            {
                ["Greeting"] = new Dictionary<CultureInfo, string> { [new CultureInfo(1031)] = "Guten Tag", [new CultureInfo(1033)] = "Good day" }
            }));
            // The resolver is initialized only after every binding and the translator are in
            // place.
            kernel.Get<IExpressionResolver>().Initialize();
            return kernel;
        }

        private static IPresentation Open(IKernel kernel, string path)
        {
            return (IPresentation)kernel.Get<IOfficeFacade>(PowerPointFacadeModule.OfficePowerPointFacade).GetApplication().OpenFile(path);
        }

        /// <summary>
        ///   A presentation made and saved with a PowerPoint of its own.
        /// </summary>
        internal static string Presentation(TestSolution solution, string name, Action<StandIn.Presentation> fill)
        {
            var path = Path.Combine(solution.Folder, name);
            // A fresh StandIn.Application for each file, apart from solution.PowerPoint. Closing
            // the presentation after SaveAs leaves the file as the only carrier of what fill
            // wrote.
            var presentation = new StandIn.Application().Presentations.Add();
            fill(presentation);
            presentation.SaveAs(path, PpSaveAsFileType.ppSaveAsDefault, MsoTriState.msoFalse);
            presentation.Close();
            return path;
        }

        /// <summary>
        ///   A theme package with its colour scheme and the slide size of its presentation part.
        /// </summary>
        internal static string Theme(TestSolution solution, string name, int width, int height)
        {
            XNamespace a = "http://schemas.openxmlformats.org/drawingml/2006/main";
            XNamespace p = "http://schemas.openxmlformats.org/presentationml/2006/main";
            var scheme = new XElement(a + "clrScheme", new XElement(a + "dk1", new XElement(a + "srgbClr", new XAttribute("val", "111111"))));
            // null marks accent2, which is written as a system colour with lastClr 000000 and not
            // as RGB.
            var accents = new[] { "4472C4", null, "A5A5A5", "FFC000", "5B9BD5", "70AD47" };
            for (var accent = 0; accent < accents.Length; accent++)
            {
                // Elements accent1 to accent6 are named from index plus one.
                scheme.Add(new XElement(
                    a + ("accent" + (accent + 1)),
                    accents[accent] == null
                        ? new XElement(a + "sysClr", new XAttribute("val", "windowText"), new XAttribute("lastClr", "000000"))
                        : new XElement(a + "srgbClr", new XAttribute("val", accents[accent]))));
            }

            var path = Path.Combine(solution.Folder, name + ".thmx");
            using (var zip = new ZipFile())
            {
                zip.AddEntry("theme/theme/theme1.xml", new XElement(a + "theme", new XElement(a + "themeElements", scheme)).ToString());
                // The presentation part gives the slide size as sldSz cx and cy, in EMU.
                zip.AddEntry("theme/presentation.xml", new XElement(p + "presentation", new XAttribute(XNamespace.Xmlns + "p", p), new XElement(p + "sldSz", new XAttribute("cx", width), new XAttribute("cy", height))).ToString());
                zip.Save(path);
            }

            return path;
        }

        /// <summary>
        ///   A smart object package: its label, content in English only, and 500x250 thumbnails.
        /// </summary>
        internal static void SmartObject(string path, string labelItem, int thumbnails, string content)
        {
            using (var zip = new ZipFile())
            {
                // One label set, with Default Logo and the given item, and one content item, in
                // 1033 and marked as the default.
                zip.AddEntry("config.xml", "<SmartObjectConfiguration><SmartObjectSettings><Tanslations><TranslationSet Id=\"Label\" Default=\"Logo\">" + labelItem
                    + "</TranslationSet></Tanslations></SmartObjectSettings><ContentItems><ContentItem Language=\"1033\" IsDefault=\"true\"><File HasContent=\"true\" /></ContentItem></ContentItems></SmartObjectConfiguration>");
                for (var thumbnail = 1; thumbnail <= thumbnails; thumbnail++)
                {
                    using (var bitmap = new Bitmap(500, 250))
                    using (var stream = new MemoryStream())
                    {
                        bitmap.Save(stream, ImageFormat.Jpeg);
                        // Thumbnails are named 1033_001.jpg, 1033_002.jpg and so on, numbered from
                        // 1 and padded to three digits.
                        zip.AddEntry(string.Format("Thumbnails/1033_{0:000}.jpg", thumbnail), stream.ToArray());
                    }
                }

                // The content is the saved presentation's bytes, under the 1033 name only.
                zip.AddEntry("Content/1033.pptx", File.ReadAllBytes(content));
                zip.Save(path);
            }
        }

        /// <summary>
        ///   The WPF dialog the picture handler browses for pictures in.
        /// </summary>
        internal class Dialog : ISimpleDialogPresenter
        {
            public void Show()
            {
            }

            public void Save()
            {
            }

            public void Initialize(IDialogControlPresenter childControlPresenter)
            {
            }
        }

        /// <summary>
        ///   The system clipboard, which is WPF's.
        /// </summary>
        internal class Clipboard : IClipboardProvider
        {
            public static int Cleared { get; set; }

            /// <summary>
            /// The clipboard never reports data, and SetData keeps nothing.
            /// </summary>
            public bool ContainsData(string clipboardFormat) => false;

            public object GetData(string clipboardFormat) => null;

            public void SetData(string clipboardFormat, object data)
            {
            }

            /// <summary>
            /// Only counts clears, for the gallery test's assertion.
            /// </summary>
            public void ClearClipboard() => Cleared++;
        }
    }
}
