/*
 * Drives the Word master template commands of the package editor from end to end. Each test opens
 * a package with PackageEditorTests.OpenPackage, adds its own bindings through the configure
 * callback, acts through ribbon commands and saves with IMelrotraFileSaver. It then opens the
 * package again with no extra bindings and reads the saved template. The insert dialogs are bound
 * to TagDialog, which fills in its view model by reflection, and the file dialog to ChosenFile,
 * which answers every open request with one path. Template casts the kernel's master template
 * document to the OfficeStandIn.Word Document so its content controls, shapes and styles can be
 * read directly.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Melrotra.Common;
using Melrotra.Components;
using Melrotra.Components.WordMasterTemplate;
using Melrotra.Components.WordStylesImport;
using Melrotra.MasterTemplate;
using Melrotra.PatternBase;
using Melrotra.Solution;
using Melrotra.Solution.Components.DataEndpointMapping;
using Melrotra.Solution.Components.WordMasterTemplate.InsertRichTextContentControl;
using Melrotra.Solution.Word;
using Melrotra.Solution.Word.Api;
using Melrotra.Tests.Solution;
using Ninject;
using OfficeStandIn.Word;
using Xunit;

namespace Melrotra.Tests.Packages
{
    /// <summary>
    ///   What the designer inserts into an open Word master template: content controls and picture
    ///   links from the mapping component's ribbon, styles from another Word file; the template
    ///   saved with the package and opened again.
    /// </summary>
    public class WordTemplateCommandsTests
    {
        [Fact]
        public void ContentControlsAndAConfiguredPicturesLinkAreInsertedFromTheRibbonAndKept()
        {
            using (var solution = new TestSolution())
            {
                // The Pictures element gives the mapping component two configured pictures, P1 and
                // P2; their IdName values become the menu labels asserted below.
                var package = PackageEditorTests.WordTemplate(solution, new XElement("Pictures", Picture("P1", "Logo"), Picture("P2", "Signature")));
                // The view bindings read this through a delegate, so a dialog built after tag
                // changes sees the new value.
                string tag = null;
                using (var kernel = OpenWithMappings(solution, package, () => tag))
                {
                    var component = kernel.Get<PackageEditorTests.MappingComponent>(DataEndpointMappingComponentModule.ModuleName);
                    foreach (var control in new[] { "PlainText", "Picture", "RichText" })
                    {
                        // Each control type gets its own tag, such as "PictureTag", so the
                        // reopened template shows which tag went with which control.
                        tag = control + "Tag";
                        component.Ribbon("AutomationIdRibbonButtonInsert" + control + "ContentControl").Execute(null);
                    }

                    // The menu's entries are asked for as it opens, when the shell asks for the tabs.
                    var menu = component.RibbonProvider.GetRibbonTabs(null)[1].Groups.SelectMany(group => group.Items).OfType<IRibbonDynamicMenuViewModel>().Single();
                    // The labels follow the order of the Picture elements, Logo then Signature.
                    Assert.Equal(new[] { "Logo", "Signature" }, menu.Items.Select(item => item.Label));
                    // Executing the second item with its own parameter inserts P2; the reopened
                    // template then holds exactly one shape, keyed P2 with the value Signature.
                    menu.Items[1].Command.Execute(menu.Items[1].CommandParameter);
                    // Saving inside the first kernel is what puts the inserts into the package;
                    // the second OpenPackage sees only what was saved.
                    kernel.Get<IMelrotraFileSaver>().Save();
                }

                // Opened with an empty configure callback, so no mapping or dialog binding takes
                // part in reading the saved result.
                using (var kernel = PackageEditorTests.OpenPackage(solution, package, _ => { }))
                {
                    var template = Template(kernel);
                    // Each content control reads as its type and the tag typed for it, in the
                    // order the buttons were pressed.
                    Assert.Equal(new[] { "PlainText PlainTextTag", "Picture PictureTag", "RichText RichTextTag" }, template.ContentControls.Select(control => control.Key + " " + control.Value));
                    Assert.Equal("P2 Signature", string.Join(" ", template.Shapes.Single().Key, template.Shapes.Single().Value));
                }
            }
        }

        [Fact]
        public void AContentControlWithoutATagIsNotInserted()
        {
            using (var solution = new TestSolution())
            {
                // Every dialog gets the tag " ", a single space; all three buttons are pressed,
                // and the assertion holds only if none of them leads to an inserted control.
                using (var kernel = OpenWithMappings(solution, PackageEditorTests.WordTemplate(solution, null), () => " "))
                {
                    var component = kernel.Get<PackageEditorTests.MappingComponent>(DataEndpointMappingComponentModule.ModuleName);
                    foreach (var control in new[] { "PlainText", "Picture", "RichText" })
                    {
                        component.Ribbon("AutomationIdRibbonButtonInsert" + control + "ContentControl").Execute(null);
                    }

                    Assert.Empty(Template(kernel).ContentControls);
                }
            }
        }

        [Fact]
        public void TheSelectedFilesStylesAreImportedIntoTheTemplateAndKept()
        {
            using (var solution = new TestSolution())
            {
                var package = PackageEditorTests.WordTemplate(solution, null);
                var styles = Path.Combine(solution.Folder, "Styles.dotx");
                // Cast to OfficeStandIn's Document so styles can be set as name and description
                // pairs before the source file is saved.
                var source = (Document)new WordApplication().CreateDocument(styles, SaveFormat.FormatXMLTemplate);
                source.Styles["Heading 1"] = "Arial 16 bold";
                source.Styles["Normal"] = "Georgia 11";
                source.Save();
                using (var kernel = PackageEditorTests.OpenPackage(solution, package, k => BindStylesImport(k, styles)))
                {
                    var import = kernel.Get<IRibbonCommand>(ImportWordStylesCommandNames.Import);
                    // Import cannot run before a source file has been chosen.
                    Assert.False(import.CanExecute());
                    // SelectSourceFile asks IFileDialogProvider, which ChosenFile answers with the
                    // styles path; the view model's SelectedFile then holds that path.
                    kernel.Get<IRibbonCommand>(ImportWordStylesCommandNames.SelectSourceFile).Execute();
                    Assert.Equal(styles, kernel.Get<IImportWordStylesViewModel>().SelectedFile);
                    import.Execute();
                    kernel.Get<IMelrotraFileSaver>().Save();
                }

                using (var kernel = PackageEditorTests.OpenPackage(solution, package, _ => { }))
                {
                    // Both styles come back in the reopened template with the descriptions given
                    // in the source file.
                    Assert.Equal(new[] { "Heading 1 Arial 16 bold", "Normal Georgia 11" }, Template(kernel).Styles.Select(style => style.Key + " " + style.Value));
                }
            }
        }

        private static XElement Picture(string id, string idName)
        {
            // The empty PageSetupSpecifics element is part of every picture entry built here.
            return new XElement("Picture", new XAttribute("Id", id), new XAttribute("IdName", idName), new XElement("PageSetupSpecifics"));
        }

        private static Document Template(IKernel kernel)
        {
            // Throws InvalidCastException if the template's office document is not an
            // OfficeStandIn Word Document.
            return (Document)kernel.Get<IMasterTemplateFile<IApiDocument>>().OfficeDocument;
        }

        /// <summary>
        ///   The mapping component as the package editor tests bind it, its insert dialogs played by
        ///   the test with the tag given.
        /// </summary>
        private static IKernel OpenWithMappings(TestSolution solution, string package, Func<string> tag)
        {
            return PackageEditorTests.OpenPackage(solution, package, kernel =>
            {
                PackageEditorTests.BindMappings(kernel, new PackageEditorTests.EditDialog());
                // Each binding calls tag() when Ninject builds the view, not when the binding is
                // made; the dialog gets its view model from the same kernel.
                kernel.Bind<IInsertPlainTextContentControlView>().ToMethod(context => new TagDialog(context.Kernel.Get<IInsertPlainTextContentControlViewModel>(), tag()));
                kernel.Bind<IInsertPictureContentControlView>().ToMethod(context => new TagDialog(context.Kernel.Get<IInsertPictureContentControlViewModel>(), tag()));
                kernel.Bind<IInsertRichTextContentControlView>().ToMethod(context => new TagDialog(context.Kernel.Get<IInsertRichTextContentControlViewModel>(), tag()));
            });
        }

        /// <summary>
        ///   WordStylesImportComponentModule's bindings that need no view; the file dialog chooses
        ///   the given file.
        /// </summary>
        private static void BindStylesImport(IKernel kernel, string chosenFile)
        {
            // Singleton scope makes both commands and the test's kernel.Get share one view model,
            // so the file chosen by SelectSourceFile is the one Import reads and the one asserted.
            kernel.Bind<IImportWordStylesViewModel>().To<ImportWordStylesViewModel>().InSingletonScope();
            // The commands are named with the ImportWordStylesCommandNames constants, which is how
            // the test resolves each IRibbonCommand.
            kernel.Bind<IRibbonCommand>().To<SelectWordStylesSourceFileCommand>().Named(ImportWordStylesCommandNames.SelectSourceFile);
            kernel.Bind<IRibbonCommand>().To<ImportWordStylesCommand>().Named(ImportWordStylesCommandNames.Import);
            // Rebind drops any earlier binding for IFileDialogProvider, so every resolve gets this
            // ChosenFile.
            kernel.Rebind<IFileDialogProvider>().ToConstant(new ChosenFile(chosenFile));
        }

        /// <summary>
        ///   An insert dialog, as its view binds its view model: the tag typed into the box, then OK,
        ///   which the button's command lets through only when it can execute.
        /// </summary>
        private class TagDialog : IInsertPlainTextContentControlView, IInsertPictureContentControlView, IInsertRichTextContentControlView
        {
            private readonly object viewModel;
            private readonly string tag;

            public TagDialog(object viewModel, string tag)
            {
                this.viewModel = viewModel;
                this.tag = tag;
            }

            public bool? ShowDialog()
            {
                // Reflection finds the view model's one string property for the tag and its one
                // ICommand property for OK; Single throws if a view model has none or more than
                // one of either.
                var properties = this.viewModel.GetType().GetProperties();
                properties.Single(property => property.PropertyType == typeof(string)).SetValue(this.viewModel, this.tag);
                var ok = (System.Windows.Input.ICommand)properties.Single(property => property.PropertyType == typeof(System.Windows.Input.ICommand)).GetValue(this.viewModel);
                // When the command refuses the tag, the dialog reports false without executing it,
                // as a disabled OK button would.
                if (!ok.CanExecute(this.tag))
                {
                    return false;
                }

                // The tag goes in both as the property value and as the command parameter.
                ok.Execute(this.tag);
                return true;
            }
        }

        private class ChosenFile : IFileDialogProvider
        {
            private readonly string file;

            public ChosenFile(string file)
            {
                this.file = file;
            }

            /// <summary>
            /// The descriptor is ignored: every call returns the same path.
            /// </summary>
            public string ShowOpenFileDialog(FileDialogDescriptor fileDialogDescriptor) => this.file;
        }
    }
}
