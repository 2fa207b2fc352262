namespace Melrotra.PowerPointHost
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;
    using Extensibility;
    using Melrotra.PowerPointAddIn;
    using Microsoft.Office.Core;
    using Microsoft.Office.Interop.PowerPoint;
    using StandIn = OfficeStandIn.PowerPoint;

    /// <summary>
    ///   Does PowerPoint's part for the add-in, with the PowerPoint stand-in and no more: loads it,
    ///   asks its ribbon what PowerPoint asks, opens a presentation, and prints what came back.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// The ribbon id passed to GetCustomUI.
        /// </summary>
        private const string RibbonId = "Microsoft.PowerPoint.Presentation";

        [STAThread]
        public static void Main()
        {
            var application = new StandIn.Application();
            var addIn = new Connect();
            // An empty array for the custom argument, which the extensibility interface passes by
            // ref.
            Array custom = new object[0];
            addIn.OnConnection(application, ext_ConnectMode.ext_cm_Startup, addIn, ref custom);

            var customUI = addIn.GetCustomUI(RibbonId);
            // A null result prints the reason text instead.
            Console.WriteLine("Custom UI: {0}", customUI ?? "none (the solution has no PowerPoint ribbon file)");
            if (!string.IsNullOrEmpty(customUI))
            {
                addIn.OawRibbonLoad(new StandIn.RibbonUI());
                var presentation = application.Presentations.Open(MakePresentation());
                // Slides and windows are indexed from 1. Single throws unless the first slide has
                // exactly one shape.
                Console.WriteLine("Opened, its text: {0}", ((StandIn.Slide)presentation.Slides[1]).Shapes.Cast<StandIn.Shape>().Single().Text);
                Ask(addIn, customUI, (StandIn.DocumentWindow)presentation.Windows[1]);
                // The designs are printed after Ask, so they show the state after any theme button
                // click.
                Console.WriteLine("Slide designs: {0}", string.Join(", ", presentation.Slides.Cast<StandIn.Slide>().Select(slide => slide.Design.Name)));
            }

            addIn.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
        }

        /// <summary>
        /// The first control with an enabled callback, the first gallery and the first theme button.
        /// </summary>
        private static void Ask(Connect addIn, string customUI, StandIn.DocumentWindow window)
        {
            // Only elements with an id count as controls. They stay in document order, so each
            // FirstOrDefault below picks the earliest match.
            var controls = XDocument.Parse(customUI).Descendants().Where(element => element.Attribute("id") != null).ToList();
            var enabled = controls.FirstOrDefault(element => element.Attribute("getEnabled") != null);
            if (enabled != null)
            {
                Console.WriteLine("{0} enabled: {1}", (string)enabled.Attribute("id"), addIn.IsRibbonControlEnabled(Control(enabled, window)));
            }

            var gallery = controls.FirstOrDefault(element => element.Name.LocalName == "gallery");
            if (gallery != null)
            {
                var control = Control(gallery, window);
                var labels = Enumerable.Range(0, addIn.GalleryGetItemsCount(control)).Select(index => addIn.GalleryGetItemLabel(control, index));
                Console.WriteLine("Gallery {0}: {1}", (string)gallery.Attribute("id"), string.Join(", ", labels));
            }

            // A button counts as a theme button when its tag contains Theme followed by a double
            // quote. A missing tag is treated as an empty string.
            var themeButton = controls.FirstOrDefault(element => element.Name.LocalName == "button" && ((string)element.Attribute("tag") ?? string.Empty).Contains("Theme\""));
            if (themeButton != null)
            {
                addIn.OawCmdBarCtrlClick(Control(themeButton, window));
                Console.WriteLine("Clicked {0}", (string)themeButton.Attribute("id"));
            }
        }

        private static StandIn.RibbonControl Control(XElement element, StandIn.DocumentWindow window)
        {
            // The id and tag come straight from the XML; a missing attribute gives null.
            return new StandIn.RibbonControl((string)element.Attribute("id"), (string)element.Attribute("tag"), window);
        }

        /// <summary>
        /// A presentation made with a PowerPoint of its own, in English, taking the solution's
        /// themes, with an expression on its slide.
        /// </summary>
        private static string MakePresentation()
        {
            var path = Path.Combine(Path.GetTempPath(), "PowerPointHost.pptx");
            var presentation = new StandIn.Application().Presentations.Add();
            presentation.Tags.Add("zoawLangId", "1033");
            presentation.Tags.Add("melrotraPowerPointSmartContentConfiguration", "<SmartContentConfiguration><ThemeDefinition UseSolutionThemes=\"True\" /></SmartContentConfiguration>");
            presentation.Slides.Add(1, PpSlideLayout.ppLayoutCustom).Shapes.AddTextbox("[[Translation(LoadingTranslations)]]");
            // The third argument is EmbedTrueTypeFonts, set to false. The path is the same fixed
            // name in the temp folder on every run.
            presentation.SaveAs(path, PpSaveAsFileType.ppSaveAsDefault, MsoTriState.msoFalse);
            // The presentation is closed, and only its path is returned for the add-in's
            // application to open.
            presentation.Close();
            return path;
        }
    }
}
