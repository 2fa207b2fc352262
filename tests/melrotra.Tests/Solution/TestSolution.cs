/*
 * Builds a throwaway solution for tests. The constructor copies the Data/Solution tree into a
 * fresh temp folder, writes a UserProperties.xml that points both solution locations at its
 * Solution.xml, and sets MELROTRA to that folder. Dispose clears the variable and deletes the
 * folder. CreateKernel composes a Ninject kernel in the same way the starts compose theirs, and
 * rebinds the translations and languages sources to a private in-memory Jet object that records
 * every database path it is asked for. Load takes such a kernel, resolves the loaders and savers,
 * and then calls the solution handler's Load.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Appccelerate.EventBroker;
using Melrotra.ApplicationCommon.Localization;
using Melrotra.Common;
using Melrotra.Localization.TranslationsBase;
using Melrotra.Office.Interface;
using Melrotra.Solution;
using Melrotra.Solution.ApplicationBranding;
using Melrotra.Solution.ConnectorConfigurationContainer;
using Melrotra.Solution.LanguageContainer;
using Melrotra.Solution.OfficeIntegrationContainer;
using Melrotra.Solution.OfficeIntegrationContainer.Office2007;
using Melrotra.Solution.OutputManagementContainer;
using Melrotra.Solution.PowerPoint.Facade;
using Melrotra.Solution.RootConnectorContainer;
using Melrotra.Solution.SolutionSettingsContainer;
using Melrotra.Solution.ThemeDefinitionContainer;
using Melrotra.Solution.TranslationContainer;
using Melrotra.Solution.UserManagementContainer;
using Melrotra.Tests.Common;
using Ninject;
using Ninject.Extensions.ContextPreservation;
using Ninject.Modules;

namespace Melrotra.Tests.Solution
{
    /// <summary>
    /// A copy of Data/Solution in a temporary %melrotra% folder whose UserProperties.xml locates
    /// it, and kernels composed as the starts compose theirs.
    /// </summary>
    public sealed class TestSolution : IDisposable
    {
        /// <summary>
        /// One instance per TestSolution, bound as both sources in every kernel passed to
        /// AnswerForJet, so translations saved through one kernel are read back through another
        /// kernel of the same TestSolution.
        /// </summary>
        private readonly Jet jet = new Jet();

        public TestSolution()
        {
            // A new GUID per instance keeps the folders of separate instances apart, for example
            // %TEMP%\melrotra-tests-<guid>.
            this.Folder = Path.Combine(Path.GetTempPath(), "melrotra-tests-" + Guid.NewGuid());
            // Copy creates the target and recurses into subfolders; File.Copy without overwrite
            // throws on an existing name, which the fresh folder rules out.
            Copy(Data("Solution"), this.Folder);
            this.FilePath = Path.Combine(this.Folder, "Solution.xml");
            // Runs after the copy so the generated file replaces any UserProperties.xml that came
            // with the data.
            this.WriteUserProperties(this.FilePath);
            // Process-wide; Dispose sets it back to null.
            System.Environment.SetEnvironmentVariable("MELROTRA", this.Folder);
        }

        public string Folder { get; }

        public string FilePath { get; }

        /// <summary>
        /// Handed to every kernel CreateKernel builds, so its records span all of them.
        /// </summary>
        public RecordingLogger Logger { get; } = new RecordingLogger();

        /// <summary>
        /// Reads Jet's current list; Save replaces that list, so a reference taken before a save
        /// keeps the old contents.
        /// </summary>
        public IList<ITranslation> Translations => this.jet.Translations;

        /// <summary>
        /// Paths in call order from the load and save calls of both sources;
        /// LoadUsedDocumentLanguages adds none.
        /// </summary>
        public List<string> DatabasePaths => this.jet.DatabasePaths;

        /// <summary>
        /// PowerPoint, played by the stand-in, handed to the facade as the add-in's host hands its own.
        /// </summary>
        public OfficeStandIn.PowerPoint.Application PowerPoint { get; } = new OfficeStandIn.PowerPoint.Application();

        /// <summary>
        /// Resolves under the test assembly's base directory, e.g. Data("Solution") gives
        /// &lt;base&gt;\Data\Solution, and no arguments give &lt;base&gt;\Data.
        /// </summary>
        public static string Data(params string[] path)
        {
            return Path.Combine(new[] { AppDomain.CurrentDomain.BaseDirectory, "Data" }.Concat(path).ToArray());
        }

        public void WriteUserProperties(string solutionLocation)
        {
            // The file always goes into Folder whatever path is passed, with both location entries
            // set to that path; calling this again overwrites it.
            new XDocument(new XElement(
                "Properties",
                new XElement("ValuePair", new XAttribute("Name", "Solution.Location"), solutionLocation),
                new XElement("ValuePair", new XAttribute("Name", "Solution.AlternativeLocation"), solutionLocation),
                new XElement("ValuePair", new XAttribute("Name", "FrontendLanguage"), "1033"))).Save(Path.Combine(this.Folder, "UserProperties.xml"));
        }

        /// <summary>
        /// The infrastructure, localization and solution modules with the extensions the starts
        /// load, then the given ones.
        /// </summary>
        public IKernel CreateKernel(params INinjectModule[] modules)
        {
            var kernel = CommonKernel.Create(this.Logger);
            kernel.Load(new ContextPreservationModule(), new LocalizationModule(), new DeterminePathBySolutionSolutionModule());
            kernel.Bind<IEventBroker>().To<EventBroker>().InSingletonScope();
            // Captures whatever synchronization context the calling thread has at the moment the
            // kernel is created.
            kernel.Bind<IUserInterfaceThreadSynchronizer>().ToConstant(new UserInterfaceThreadSynchronizer(SynchronizationContext.Current));
            // Runs after the modules above so that Rebind replaces the sources those modules bound
            // with the Jet object.
            this.AnswerForJet(kernel);
            // The facade module has to be loaded first because IApplication is resolved next, cast
            // to PowerPointApplication and given the PowerPoint object.
            kernel.Load(new PowerPointFacadeModule());
            ((PowerPointApplication)kernel.Get<IApplication>()).Initialize(this.PowerPoint);
            // Two named bindings of one type, so a caller picks a product's ribbon by asking with
            // that name.
            kernel.Bind<ProductRibbon>().ToSelf().Named(Office2007WordSolutionModule.OfficeIntegrationWord2007);
            kernel.Bind<ProductRibbon>().ToSelf().Named(Office2007PowerPointSolutionModule.OfficeIntegrationPowerPoint2007);
            // The caller's modules load last, so they can Rebind anything bound above.
            kernel.Load(modules);
            return kernel;
        }

        /// <summary>
        /// The translations and languages databases answer through the test.
        /// </summary>
        public void AnswerForJet(IKernel kernel)
        {
            // Rebind replaces an existing binding instead of adding a second one, so calling this
            // twice on one kernel still leaves one binding each.
            kernel.Rebind<ITranslationsSource>().ToConstant(this.jet);
            kernel.Rebind<ILanguagesSource>().ToConstant(this.jet);
        }

        /// <summary>
        /// Resolves every loader and saver of the solution modules, as the starts do before
        /// loading (the master properties excepted: their loader reads Jet itself), then loads.
        /// </summary>
        public static RootConnectorTree Load(IKernel kernel)
        {
            // Each result is discarded; the calls only make these objects exist, in this order,
            // before ISolutionHandler.Load runs.
            kernel.Get<ISolutionSettingsLoader>();
            kernel.Get<ISolutionSettingsSaver>();
            kernel.Get<ITranslationsLoader>();
            kernel.Get<ITranslationsSaver>();
            kernel.Get<ILanguagesLoader>();
            kernel.Get<IApplicationBrandingLoader>();
            kernel.Get<IUserManagementLoader>();
            kernel.Get<IUserManagementSaver>();
            kernel.Get<IOutputManagementLoader>();
            kernel.Get<IRootConnectorLoader>();
            kernel.Get<IRootConnectorSaver>();
            kernel.Get<ISolutionThemeDefinitionLoader>();
            kernel.Get<ISolutionThemeDefinitionSaver>();
            kernel.Get<IOffice2007WordLoader>();
            // The Office savers are named bindings, so each is asked for by its product's name.
            kernel.Get<IOfficeIntegrationSaver>(Office2007WordSolutionModule.OfficeIntegrationWord2007);
            kernel.Get<IOffice2007PowerPointLoader>();
            kernel.Get<IOfficeIntegrationSaver>(Office2007PowerPointSolutionModule.OfficeIntegrationPowerPoint2007);
            kernel.Get<IConnectorConfiguration>();
            // Resolved before loading so the tree's named loader and saver exist when Load runs;
            // it is returned so tests can read Settings afterwards.
            var tree = kernel.Get<RootConnectorTree>();
            kernel.Get<ISolutionHandler>().Load();
            return tree;
        }

        public void Dispose()
        {
            System.Environment.SetEnvironmentVariable("MELROTRA", null);
            // The check lets Dispose run a second time without throwing; the delete is recursive.
            if (Directory.Exists(this.Folder))
            {
                Directory.Delete(this.Folder, true);
            }
        }

        /// <summary>
        /// Files of a folder are copied before its subfolders, and each subfolder is handled by the
        /// same method under its own name.
        /// </summary>
        private static void Copy(string source, string target)
        {
            Directory.CreateDirectory(target);
            foreach (var file in Directory.GetFiles(source))
            {
                File.Copy(file, Path.Combine(target, Path.GetFileName(file)));
            }

            foreach (var folder in Directory.GetDirectories(source))
            {
                Copy(folder, Path.Combine(target, Path.GetFileName(folder)));
            }
        }

        /// <summary>
        /// Jet (the .mdb translations and languages) does not run here, so the test answers for it:
        /// its translations database keeps what is saved to it.
        /// </summary>
        private sealed class Jet : ITranslationsSource, ILanguagesSource
        {
            public IList<ITranslation> Translations { get; private set; } = new List<ITranslation>();

            public List<string> DatabasePaths { get; } = new List<string>();

            IList<ITranslation> ITranslationsSource.Load(string filePath)
            {
                this.DatabasePaths.Add(filePath);
                // Returns a copy, so a caller that changes the list does not change what is
                // stored.
                return this.Translations.ToList();
            }

            void ITranslationsSource.Save(ITranslations translations, string destinationFullName)
            {
                this.DatabasePaths.Add(destinationFullName);
                // Stores a copy of TranslationsList, which replaces earlier saves rather than
                // merging with them.
                this.Translations = translations.TranslationsList.ToList();
            }

            IList<CultureInfo> ILanguagesSource.LoadUsedApplicationLanguages(string path)
            {
                this.DatabasePaths.Add(path);
                // Both language methods return 1033 and 1031 on every call, each time in a new
                // list.
                return new List<CultureInfo> { new CultureInfo(1033), new CultureInfo(1031) };
            }

            /// <summary>
            /// Unlike the other three members, this one records no path.
            /// </summary>
            IList<CultureInfo> ILanguagesSource.LoadUsedDocumentLanguages(string path)
            {
                return new List<CultureInfo> { new CultureInfo(1033), new CultureInfo(1031) };
            }
        }
    }

    /// <summary>
    /// What a presenter of the root connector tree gets: its settings with their loader and saver,
    /// all from one call.
    /// </summary>
    public class RootConnectorTree
    {
        /// <summary>
        /// The loader and saver are taken only so that resolving this type also creates them; they
        /// are not kept.
        /// </summary>
        public RootConnectorTree(
            ITreeNavigatedViewModelSettings settings,
            [Named(RootConnectorModule.RootConnectorTreeNavigatedViewModelSettingsName)] ITreeNavigatedViewModelSettingsLoader loader,
            [Named(RootConnectorModule.RootConnectorTreeNavigatedViewModelSettingsName)] ITreeNavigatedViewModelSettingsSaver saver)
        {
            this.Settings = settings;
        }

        public ITreeNavigatedViewModelSettings Settings { get; }
    }

    /// <summary>
    /// What a ribbon component gets, bound under the product name: that product's ribbon.
    /// </summary>
    public class ProductRibbon
    {
        /// <summary>
        /// Holds whichever IOfficeIntegration the kernel injects for the binding being resolved.
        /// </summary>
        public ProductRibbon(IOfficeIntegration officeIntegration)
        {
            this.OfficeIntegration = officeIntegration;
        }

        public IOfficeIntegration OfficeIntegration { get; }
    }
}
