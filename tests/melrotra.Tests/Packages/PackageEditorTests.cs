/*
 * Drives the package editing components end to end through their presenters, view models and
 * ribbon commands, with small test classes in place of their WPF views, the desktop's windows and
 * Office. Each test builds a kernel through OpenPackage, which composes the designer's
 * infrastructure and package modules, lets a callback add the component's bindings, then loads the
 * solution and opens the package. A test edits, saves through the presenter and then the file
 * saver, and opens a second kernel on the same package file to check what was written. The mapping
 * tests reach commands by automation id and script the edit dialogs through one shared EditDialog.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Melrotra.ApplicationCommon.Localization;
using Melrotra.Common;
using Melrotra.Common.Clipboard;
using Melrotra.Common.Compresssion;
using Melrotra.Components;
using Melrotra.Components.Base;
using Melrotra.Components.ContentItems;
using Melrotra.Components.CustomFields;
using Melrotra.Components.EmptyWorkspaceModule;
using Melrotra.Components.OfficeFileHolderBase;
using Melrotra.Components.WordMasterTemplate;
using Melrotra.Designer;
using Melrotra.MasterTemplate;
using Melrotra.Office.Interface;
using Melrotra.PatternBase;
using Melrotra.PowerPointMasterTemplate.CustomFieldsContainer;
using Melrotra.Solution;
using Melrotra.Solution.Components.DataEndpointMapping;
using Melrotra.Solution.Components.DataEndpointMapping.Editing;
using Melrotra.Solution.Components.DataEndpointMapping.Editing.Commands;
using Melrotra.Solution.MasterPropertyContainer;
using Melrotra.Solution.PowerPoint.Facade;
using Melrotra.Solution.PowerPoint.Interface;
using Melrotra.Solution.Word;
using Melrotra.Solution.Word.Api;
using Melrotra.Tests.Components;
using Melrotra.Tests.Designer;
using Melrotra.Tests.Solution;
using Microsoft.Office.Core;
using Ninject;
using Ninject.Extensions.Factory;
using OfficeStandIn.Word;
using Xunit;

namespace Melrotra.Tests.Packages
{
    /// <summary>
    ///   The components that edit packages, in package kernels composed as the designer composes
    ///   them, through their presenters, view models and commands; their views are WPF and are
    ///   played by the test, PowerPoint and Word by the stand-ins.
    /// </summary>
    public class PackageEditorTests
    {
        [Fact]
        public void AnEditedLanguageBecomesDefaultAndTheOtherLinksToItAndConfigXmlKeepsIt()
        {
            using (var solution = new TestSolution())
            {
                // The SmartObject test data is zipped into Logo.oso in the solution folder; both
                // kernels below open this same file, so the second sees only what was saved.
                var package = PackageTests.Pack(solution, "SmartObject", "Logo.oso");
                using (var kernel = OpenPackage(solution, package, BindContentItems))
                {
                    var presenter = kernel.Get<IComponentPresenter>();
                    presenter.Show();
                    var content = kernel.Get<IContentViewModel>();
                    var english = content.Children[0];
                    var german = content.Children[1];
                    // Each row is LCID, IsDefault and HasContent: English starts without content
                    // and not default, German is the default and has content.
                    Assert.Equal(new[] { "1033 False False", "1031 True True" }, content.Children.Select(item => string.Join(" ", item.LanguageId, item.IsDefault, item.HasContent)));
                    var edit = kernel.Get<EditContentCommand>();
                    var setDefault = kernel.Get<SetDefaultCommand>();
                    var link = kernel.Get<LinkContentCommand>();

                    content.SelectedItem = english;
                    // Set default is unavailable for English at this point; after the edit below
                    // it runs.
                    Assert.False(setDefault.CanExecute());
                    edit.Execute();
                    Assert.True(english.HasContent);
                    // Editing creates English's content as a presentation with one slide and
                    // embeds PowerPoint's window: the handle 42 comes from the PowerPointWindow
                    // bound in BindContentItems and is recorded by the window host.
                    Assert.Equal(1, ((IPresentation)english.ContentFile.OfficeDocument).Slides.Count);
                    Assert.Equal(new[] { (IntPtr)PowerPointWindow.Handle }, ((WindowHostRecorder)english.WindowHost).Embedded);
                    setDefault.Execute();
                    // Making English the default takes the flag from German, and linking is
                    // unavailable while the default item is selected.
                    Assert.False(german.IsDefault);
                    Assert.False(link.CanExecute());

                    content.SelectedItem = german;
                    link.Execute();
                    // German's link choices are an empty entry and English's 1033.
                    Assert.Equal(new[] { string.Empty, "1033" }, german.LinkValues.Select(value => value.Language));
                    foreach (var value in german.LinkValues)
                    {
                        // The link details view selects one language of the list.
                        value.IsSelected = value.Language == "1033";
                    }
                    Assert.Equal(new CultureInfo(1033).DisplayName, german.LinkLanguageCaption);
                    // The presenter's save comes before the file saver writes the package, the
                    // order every editor save here follows.
                    presenter.Save();
                    kernel.Get<IMelrotraFileSaver>().Save();
                }

                using (var kernel = OpenPackage(solution, package, BindContentItems))
                {
                    var holder = kernel.Get<IContentItemsHolder>();
                    // Rows are LCID, IsDefault, HasContent and LinkToLanguage; English's empty
                    // link leaves the trailing space, and German now links to 1033 with no content
                    // of its own.
                    Assert.Equal(new[] { "1033 True True ", "1031 False False 1033" }, holder.ContentItems.Select(item => string.Join(" ", item.Language.LCID, item.IsDefault, item.HasContent, item.LinkToLanguage)));

                    // The saved content opens again as it was.
                    kernel.Get<IComponentPresenter>().Show();
                    var content = kernel.Get<IContentViewModel>();
                    content.SelectedItem = content.Children[0];
                    // Editing the saved English item again yields a presentation with its one
                    // slide.
                    kernel.Get<EditContentCommand>().Execute();
                    Assert.Equal(1, ((IPresentation)content.Children[0].ContentFile.OfficeDocument).Slides.Count);
                }
            }
        }

        [Fact]
        public void CustomFieldsAreShownWithTheirFieldNameAndHidingOneIsSaved()
        {
            using (var solution = new TestSolution())
            {
                var package = PackageTests.Pack(solution, "MasterTemplate", "Report.optp");
                using (var kernel = PackageTests.OpenMasterTemplate(solution, package))
                {
                    // The custom fields view model and factory are not part of
                    // OpenMasterTemplate's kernel; the view model is a singleton, so the presenter
                    // fills the instance read below.
                    kernel.Bind<ICustomFieldsViewModel>().To<CustomFieldsViewModel>().InSingletonScope();
                    kernel.Bind<ICustomFieldsComponentFactory>().To<CustomFieldsComponentFactory>();
                    var presenter = kernel.Get<CustomFieldsPresenter>();
                    presenter.Show();
                    var fields = kernel.Get<ICustomFieldsViewModel>().Children.ToList();
                    // Labels here carry the field name in parentheses, while the settings' own
                    // labels are plain; Project starts shown and Client hidden.
                    Assert.Equal(new[] { "Project (Project) True", "Client (Client) False" }, fields.Select(field => field.Label + " " + field.ShowCustomField));

                    fields[0].ShowCustomField = false;
                    fields[1].ShowCustomField = true;
                    presenter.Save();
                    // The master template's saver hands its configuration to the template
                    // document, so one is opened from a recorder before saving.
                    kernel.Get<IMasterTemplateFile<IOfficeFile>>().OfficeDocument = new PresentationRecorder().Open();
                    PackageTests.Save(kernel);
                }

                using (var kernel = PackageTests.OpenMasterTemplate(solution, package))
                {
                    // The new kernel reads the swapped settings back from the package.
                    Assert.Equal(new[] { false, true }, kernel.Get<ICustomFields>().CustomFieldsCollection.Select(field => field.ShowCustomField));
                }
            }
        }

        [Fact]
        public void MappingsAreInsertedEditedMovedCopiedAndDeleted()
        {
            using (var solution = new TestSolution())
            {
                // One dialog answers all three edit view interfaces; each command below opens it
                // after its Edit has been set for that mapping.
                var dialog = new EditDialog();
                using (var kernel = OpenPackage(solution, WordTemplate(solution, null), k => BindMappings(k, dialog)))
                {
                    var component = kernel.Get<MappingComponent>(DataEndpointMappingComponentModule.ModuleName);
                    component.Presenter.Show();
                    var list = kernel.Get<IDataEndpointMappingViewModel>();
                    // An insert opens the dialog, whose Edit fills the new mapping's view model
                    // and confirms it.
                    dialog.Edit = mapping => { mapping.Source = "[[Translation(Title)]]"; mapping.TargetName = "Title"; };
                    component.Ribbon("AutomationIdRibbonButtonInsertBookmarkMenuItem").Execute(null);
                    list.SelectedItem = null;
                    dialog.Edit = mapping => { mapping.Source = "[[Profile(Address, Street)]]"; mapping.TargetName = "Address"; mapping.TargetField = "Street"; };
                    component.Ribbon("AutomationIdRibbonButtonInsertMasterPropertyMenuItem").Execute(null);
                    list.SelectedItem = null;
                    dialog.Edit = mapping => mapping.Condition = "[[OnReceiveData()]]";
                    component.Ribbon("AutomationIdRibbonButtonInsertViewMenuItem").Execute(null);
                    list.SelectedItem = null;
                    dialog.Edit = mapping => mapping.TargetName = "Logo";
                    component.Ribbon("AutomationIdRibbonButtonInsertPictureContentControlMenuItem").Execute(null);
                    // With no Edit the dialog returns false, so the rich text insert is cancelled
                    // and adds no row.
                    dialog.Edit = null;
                    component.Ribbon("AutomationIdRibbonButtonInsertRichTextContentControlMenuItem").Execute(null);
                    // The master property shows as Address.Street, and the view, having no target
                    // name, leaves a double space between type and number.
                    Assert.Equal(new[] { "Bookmark Title 0", "MasterProperty Address.Street 1", "View  2", "PictureContentControl Logo 3" }, Rows(list));

                    list.SelectedItem = list.Mappings[0];
                    dialog.Edit = mapping => mapping.TargetName = "Subject";
                    component.Ribbon("AutomationIdRibbonButtonEditDataEndPointMapping").Execute(null);
                    // Four moves down end with the renamed bookmark last, at 3, below the three
                    // others.
                    for (var move = 0; move < 4; move++)
                    {
                        component.Ribbon("AutomationIdRibbonButtonMoveDataEndPointMappingDown").Execute(null);
                    }

                    // Mappings keeps insertion order, unlike the sorted rows, so its third entry
                    // is the View mapping, which moves up from 1 to 0.
                    list.SelectedItem = list.Mappings[2];
                    component.Ribbon("AutomationIdRibbonButtonMoveDataEndPointMappingUp").Execute(null);
                    Assert.Equal(new[] { "View  0", "MasterProperty Address.Street 1", "PictureContentControl Logo 2", "Bookmark Subject 3" }, Rows(list));

                    // A pasted mapping goes before the selection, under a target name of its own.
                    list.SelectedItem = list.Mappings[1];
                    // Mappings[1] is the master property, selected at 1; its pasted copy, renamed
                    // Address2, takes 1 and moves the master property, picture and bookmark on to
                    // 2, 3 and 4.
                    list.CopyDataEndpointMappingCommand.Execute(list.SelectedItem);
                    Assert.True(list.PasteDataEndpointMappingCommand.CanExecute(null));
                    list.PasteDataEndpointMappingCommand.Execute(null);
                    // Cutting the view removes it from 0 without renumbering the rest and leaves
                    // it on the clipboard in place of the copy, for the paste further down.
                    list.CutDataEndpointMappingCommand.Execute(list.Mappings.Single(mapping => mapping.TargetType == "View"));
                    Assert.Equal(new[] { "MasterProperty Address2.Street 1", "MasterProperty Address.Street 2", "PictureContentControl Logo 3", "Bookmark Subject 4" }, Rows(list));

                    // Without a selection a mapping goes last, after the highest number.
                    var delete = component.Ribbon("AutomationIdRibbonButtonDelete");
                    list.SelectedItem = list.Mappings.Single(mapping => mapping.TargetName == "Subject");
                    // Deleting Subject frees 4 and leaves nothing selected, so delete becomes
                    // unavailable and the paste below appends the cut view after Logo's 3.
                    delete.Execute(null);
                    Assert.False(delete.CanExecute(null));
                    list.PasteDataEndpointMappingCommand.Execute(null);
                    Assert.Equal(new[] { "MasterProperty Address2.Street 1", "MasterProperty Address.Street 2", "PictureContentControl Logo 3", "View  4" }, Rows(list));
                }
            }
        }

        /// <summary>
        ///   A template whose mappings stand in config.xml in the older format gets them from there;
        ///   saved, they go into its formulas part, which is what is read from then on.
        /// </summary>
        [Fact]
        public void MappingsAreSavedIntoTheTemplatesCustomXmlPartAndLoadedBackFromIt()
        {
            using (var solution = new TestSolution())
            {
                var dialog = new EditDialog();
                // The older config.xml lists the master property before the bookmark and gives
                // neither a condition; once loaded, the bookmark is numbered 0 and both carry
                // [[OnReceiveData()]].
                var package = WordTemplate(solution, new XElement(
                    "DataEndPointMappings",
                    new XElement("MasterPropertyDataEndPointMapping", new XAttribute("TargetName", "Address"), new XAttribute("TargetField", "Street"), new XElement("Source", "[[Profile(Address, Street)]]")),
                    new XElement("BookmarkDataEndPointMapping", new XAttribute("TargetName", "Title"), new XElement("Source", "Title"))));
                using (var kernel = OpenPackage(solution, package, k => BindMappings(k, dialog)))
                {
                    var component = kernel.Get<MappingComponent>(DataEndpointMappingComponentModule.ModuleName);
                    component.Presenter.Show();
                    var list = kernel.Get<IDataEndpointMappingViewModel>();
                    Assert.Equal(new[] { "Bookmark Title 0", "MasterProperty Address.Street 1" }, Rows(list));
                    Assert.All(list.Mappings, mapping => Assert.Equal("[[OnReceiveData()]]", mapping.Condition));

                    // The ampersand has to be escaped in the saved XML and come back unchanged
                    // when it is read again.
                    dialog.Edit = mapping => { mapping.Source = "Client & Co"; mapping.TargetName = "Client"; };
                    component.Ribbon("AutomationIdRibbonButtonInsertmelrotraCustomXmlPartPropertyMenuItem").Execute(null);
                    component.Presenter.Save();
                    kernel.Get<IMelrotraFileSaver>().Save();

                    // The Word application's single document holds the custom XML parts; the
                    // formulas part is the only one whose root is in the Formulas namespace.
                    var parts = ((WordApplication)kernel.Get<IWordApplication>()).Documents.Single().CustomXMLParts;
                    var formulas = parts.Cast<CustomXMLPart>().Select(part => XElement.Parse(part.XML)).Single(part => part.Name.NamespaceName == "http://schemas.melrotra.com/Formulas");
                    // XName.ToString puts a namespace in braces, so these bare names show the
                    // mapping elements are in no namespace, one per mapping.
                    Assert.Equal(new[] { "Bookmark", "CustomXmlPart", "MasterProperty" }, formulas.Elements().Select(element => element.Name.ToString()));
                }

                using (var kernel = OpenPackage(solution, package, k => BindMappings(k, dialog)))
                {
                    kernel.Get<MappingComponent>(DataEndpointMappingComponentModule.ModuleName).Presenter.Show();
                    var list = kernel.Get<IDataEndpointMappingViewModel>();
                    // Reopened, the mappings come from the formulas part, with the inserted one
                    // third at 2 under its own target type.
                    Assert.Equal(new[] { "Bookmark Title 0", "MasterProperty Address.Street 1", "melrotraCustomXmlPartProperty Client 2" }, Rows(list));
                    Assert.Equal("Client & Co", list.Mappings.Single(mapping => mapping.TargetName == "Client").Source);

                    // The plain text content controls' part gets an element for the mapping.
                    Assert.Equal(new[] { "Client" }, ((WordApplication)kernel.Get<IWordApplication>()).Documents.Single().MelrotraCustomXmlPartElements);
                }
            }
        }

        /// <summary>
        ///   As the designer composes a package's kernel, the Jet databases answered by the test and
        ///   PowerPoint played by the stand-in; the component's bindings that need no view are made by
        ///   the test.
        /// </summary>
        internal static IKernel OpenPackage(TestSolution solution, string package, Action<IKernel> bindComponent)
        {
            // Composition runs infrastructure first, then the test's Jet answers, a master
            // property loader that needs no Jet, and then the package's modules.
            var kernel = StartComposition.CreateKernel();
            DesignerComposition.LoadInfrastructure(kernel);
            solution.AnswerForJet(kernel);
            kernel.Rebind<IMasterPropertyLoader>().ToConstant(new DesignerCompositionTests.MasterPropertiesWithoutJet());
            DesignerComposition.LoadPackageModules(kernel, package);
            // Only when the package modules bound IApplication does its PowerPoint facade get the
            // OfficeStandIn application.
            if (kernel.GetBindings(typeof(IApplication)).Any())
            {
                ((PowerPointApplication)kernel.Get<IApplication>()).Initialize(new OfficeStandIn.PowerPoint.Application());
            }

            // The component's bindings go in after the package modules and before the solution
            // loads and the package opens.
            bindComponent(kernel);
            StartComposition.LoadSolution(kernel);
            DesignerComposition.OpenPackage(kernel, package);
            return kernel;
        }

        /// <summary>
        ///   ContentComponentModule's bindings that need no view; its presenter is internal.
        /// </summary>
        private static void BindContentItems(IKernel kernel)
        {
            // One ContentViewModel singleton serves as both the content view model and the default
            // language provider, and is the instance the tests read.
            kernel.Bind<IContentViewModel, IDefaultLanguageProvider>().To<ContentViewModel>().InSingletonScope();
            kernel.Bind<IContentItemViewModel>().To<ContentItemViewModel>();
            kernel.Bind<ILinkViewModel>().To<LinkViewModel>();
            kernel.Bind<IContentComponentFactory>().To<ContentComponentFactory>();
            kernel.Bind<IContentFileLoader>().To<ContentFileLoader>();
            // Each IWindowHost resolution gets a new recorder; the test reads the one held by the
            // item.
            kernel.Bind<IWindowHost>().To<WindowHostRecorder>();
            kernel.Rebind<IWindowHandler>().ToConstant(new PowerPointWindow());
            // The presenter type is found by its full name in the ContentViewModel assembly; as a
            // singleton, Show and Save act on one presenter.
            kernel.Bind<IComponentPresenter>().To(typeof(ContentViewModel).Assembly.GetType("Melrotra.Components.ContentItems.ContentPresenter")).InSingletonScope();
        }

        /// <summary>
        ///   DataEndpointMappingComponentModule's bindings that need no view, below the component
        ///   played by the test, and the edit dialogs played by the test.
        /// </summary>
        internal static void BindMappings(IKernel kernel, EditDialog dialog)
        {
            const string Name = DataEndpointMappingComponentModule.ModuleName;
            // A singleton memory clipboard lets copy, cut and paste share their contents.
            kernel.Rebind<IClipboardProvider>().To<TreeClipboardTests.MemoryClipboard>().InSingletonScope();
            kernel.Load(new ComponentModule());
            // Bindings with WhenAnyAncestorNamed(Name) resolve only below this named component, so
            // the tests get it by that name.
            kernel.Bind<MappingComponent>().ToSelf().InSingletonScope().Named(Name);
            // On activation the ribbon provider is registered with the event broker and an
            // IPictureLinksLoaderHandler is resolved.
            kernel.Bind<IRibbonProvider>().To<DataEndpointMappingRibbonProvider>().WhenAnyAncestorNamed(Name).InSingletonScope()
                .OnActivation(EventBrokerRegistrar.RegisterOnEventBrokerSynchronized)
                .OnActivation((context, provider) => context.Kernel.Get<IPictureLinksLoaderHandler>());
            kernel.Load(new WordMasterTemplateCommandsModule());
            kernel.Bind<IComponentPresenter, IDataEndpointMappingPresenter>().To<DataEndpointMappingPresenter>().WhenAnyAncestorNamed(Name).InSingletonScope();
            kernel.Bind<IDataEndpointMappingViewModel>().To<DataEndpointMappingViewModel>().InSingletonScope();
            kernel.Bind<IMappingViewModel>().To<MappingViewModel>();
            // ToFactory has Ninject's factory extension implement the factory interface, each
            // creating its objects through this kernel.
            kernel.Bind<IMappingViewModelFactory>().ToFactory();
            kernel.Bind<IMappingViewModelCreator>().To<MappingViewModelCreator>();
            kernel.Bind<IDataEndpointMappingCreator>().To<DataEndpointMappingCreator>();
            kernel.Bind<IRibbonCommand>().To<EditMappingCommand>().Named(DataEndpointMappingCommandNames.EditMapping);
            kernel.Bind<IRibbonCommand>().To<MoveMappingUpCommand>().Named(DataEndpointMappingCommandNames.MoveUp);
            kernel.Bind<IRibbonCommand>().To<MoveMappingDownCommand>().Named(DataEndpointMappingCommandNames.MoveDown);
            kernel.Bind<IRibbonCommand>().To<DeleteMappingCommand>().Named(DataEndpointMappingCommandNames.DeleteMapping);
            kernel.Bind<IInsertMappingCommand>().To<InsertMappingCommand>();
            kernel.Bind<IInsertMappingCommandFactory>().ToFactory();
            kernel.Bind<IRibbonCommand>().To<CutCommand>().WhenAnyAncestorNamed(Name).Named(RootModule.CutCommand);
            kernel.Bind<IRibbonCommand>().To<CopyCommand>().WhenAnyAncestorNamed(Name).Named(RootModule.CopyCommand);
            kernel.Bind<IRibbonCommand>().To<PasteCommand>().WhenAnyAncestorNamed(Name).Named(RootModule.PasteCommand);
            kernel.Bind<ICopyDataEndpointMappingCommand>().To<CopyDataEndpointMappingCommand>().WhenAnyAncestorNamed(Name);
            kernel.Bind<ICutDataEndpointMappingCommand>().To<CutDataEndpointMappingCommand>().WhenAnyAncestorNamed(Name);
            kernel.Bind<IPasteDataEndpointMappingCommand>().To<PasteDataEndpointMappingCommand>().WhenAnyAncestorNamed(Name);
            kernel.Bind<ICutDataEndpointMappingCommandFactory>().ToFactory();
            kernel.Bind<IPasteDataEndpointMappingCommandFactory>().ToFactory();
            kernel.Bind<IEditRibbonViewModel>().To<EditRibbonViewModel>();
            kernel.Bind<IInsertFunctionInTextBoxCommand>().To<InsertFunctionInTextBoxCommand>();
            kernel.Bind<IEditViewModel>().To<EditViewModel>();
            kernel.Bind<IEditWithTargetFieldViewModel>().To<EditWithTargetFieldViewModel>();
            kernel.Bind<IEditWithoutTargetNameViewModel>().To<EditWithoutTargetNameViewModel>();
            kernel.Bind<IEditView, IEditWithTargetFieldView, IEditWithoutTargetNameView>().ToConstant(dialog);
            kernel.Bind<IEditViewFactory>().ToFactory();
            kernel.Bind<IEditViewModelFactory>().ToFactory();
            kernel.Bind<IEditWithTargetFieldViewFactory>().ToFactory();
            kernel.Bind<IEditWithTargetFieldViewModelFactory>().ToFactory();
            kernel.Bind<IEditWithoutTargetNameViewFactory>().ToFactory();
            kernel.Bind<IEditWithoutTargetNameViewModelFactory>().ToFactory();
        }

        private static IEnumerable<string> Rows(IDataEndpointMappingViewModel list)
        {
            // A row joins TargetType, DisplayTargetName and SequenceNumber, in the order of
            // MappingsSorted.
            return list.MappingsSorted.Select(mapping => string.Join(" ", mapping.TargetType, mapping.DisplayTargetName, mapping.SequenceNumber));
        }

        /// <summary>
        ///   A Word master template package made with the Word stand-in: its template and, when
        ///   given, a config.xml with this element (mappings, pictures).
        /// </summary>
        internal static string WordTemplate(TestSolution solution, XElement mappings)
        {
            var folder = Path.Combine(solution.Folder, "WordTemplate");
            Directory.CreateDirectory(folder);
            // The template is made by the OfficeStandIn Word application in template format, in a
            // WordTemplate folder of the solution.
            new WordApplication().CreateDocument(Path.Combine(folder, "Templ.dot"), Melrotra.Solution.Word.SaveFormat.FormatTemplate);
            if (mappings != null)
            {
                // config.xml wraps the given element in a WordMasterTemplateConfiguration root.
                new XDocument(new XElement("WordMasterTemplateConfiguration", mappings)).Save(Path.Combine(folder, "config.xml"));
            }

            var package = Path.Combine(solution.Folder, "Letter.owt");
            using (var kernel = solution.CreateKernel())
            {
                // A fresh solution kernel supplies only the zip compressor, which packs the folder
                // into Letter.owt.
                kernel.Get<IZipFileCompressor>().Compress(folder, package);
            }

            return package;
        }

        /// <summary>
        ///   What the mapping component, a WPF view's holder, gets below its name: its presenter
        ///   and its ribbon, whose mapping tab's buttons and insert menu items are found by their
        ///   automation ids.
        /// </summary>
        public class MappingComponent
        {
            /// <summary>
            /// Both come from the kernel, resolved below the component's name through its named
            /// binding.
            /// </summary>
            public MappingComponent(IComponentPresenter presenter, IRibbonProvider ribbonProvider)
            {
                this.Presenter = presenter;
                this.RibbonProvider = ribbonProvider;
            }

            public IComponentPresenter Presenter { get; }

            public IRibbonProvider RibbonProvider { get; }

            public System.Windows.Input.ICommand Ribbon(string automationId)
            {
                // Only the second tab, index 1, is searched, its groups' items flattened into one
                // list.
                var items = this.RibbonProvider.GetRibbonTabs(null)[1].Groups.SelectMany(group => group.Items).ToList();
                // Menus contribute their items and buttons contribute themselves; other item kinds
                // are ignored, and Single throws unless exactly one item has the id.
                return items.OfType<IRibbonMenuViewModel>().SelectMany(menu => menu.Items).Concat(items.OfType<IRibbonButtonViewModel>()).Single(item => item.AutomationId == automationId).Command;
            }
        }

        /// <summary>
        ///   The windows of the desktop, where PowerPoint's window is found.
        /// </summary>
        public class PowerPointWindow : IWindowHandler
        {
            public const int Handle = 42;

            /// <summary>
            /// Whatever captions are asked for, the window found is Handle, 42.
            /// </summary>
            public IntPtr FindWindowPartial(string captionPart, string otherCaptionPart) => (IntPtr)Handle;
        }

        /// <summary>
        ///   The WPF host of another program's window: it records the windows it took in.
        /// </summary>
        public class WindowHostRecorder : IWindowHost
        {
            public List<IntPtr> Embedded { get; } = new List<IntPtr>();

            public bool IsWindowHandleValid => true;

            public IntPtr WindowHandle { get; set; }

            /// <summary>
            /// Embedding records whatever WindowHandle was set, which the first test expects to be
            /// 42.
            /// </summary>
            public void EmbedApplication() => this.Embedded.Add(this.WindowHandle);

            public void Dispose()
            {
            }
        }

        /// <summary>
        ///   The edit dialogs: the test's edit is made on the dialog's view model and confirmed;
        ///   without one the dialog is cancelled.
        /// </summary>
        public class EditDialog : IEditView, IEditWithTargetFieldView, IEditWithoutTargetNameView
        {
            /// <summary>
            /// The view model of the last Initialize call, which ShowDialog passes to Edit.
            /// </summary>
            private object viewModel;

            /// <summary>
            /// Being dynamic, one lambda can set properties on any of the three view model types.
            /// </summary>
            public Action<dynamic> Edit { get; set; }

            public void Initialize(IEditViewModel editViewModel) => this.viewModel = editViewModel;

            public void Initialize(IEditWithTargetFieldViewModel editWithTargetFieldViewModel) => this.viewModel = editWithTargetFieldViewModel;

            public void Initialize(IEditWithoutTargetNameViewModel editWithoutTargetNameViewModel) => this.viewModel = editWithoutTargetNameViewModel;

            public bool? ShowDialog()
            {
                this.Edit?.Invoke(this.viewModel);
                // True confirms when an edit was set; false cancels, and nothing is invoked.
                return this.Edit != null;
            }
        }
    }
}
