/*
 * Edits a Word master template's paper settings and a PowerPoint master template's wizard steps
 * through presenters and view models taken from a package kernel. It saves them, then opens the
 * same package in a fresh kernel and reads the model to check what was written. Each test shows
 * the component and checks the values read from the package. It then edits a view model, shows the
 * component again to check that the edit survives, and saves through the presenter before the
 * package itself is saved. Each binding method is passed to OpenPackage as the callback that adds
 * the component's bindings to the kernel.
 */
using System.Linq;
using System.Xml.Linq;
using Melrotra.Components.PaperConfiguration;
using Melrotra.Components.WizardSteps;
using Melrotra.MasterTemplate;
using Melrotra.Office.Interface;
using Melrotra.PowerPointMasterTemplate.WizardStepsContainer;
using Melrotra.Solution;
using Melrotra.Solution.Word;
using Melrotra.Tests.Solution;
using Melrotra.WordMasterTemplate.PaperSettings;
using Ninject;
using Xunit;

namespace Melrotra.Tests.Packages
{
    /// <summary>
    ///   The paper component of a Word master template and the wizard steps component of a
    ///   PowerPoint master template, in package kernels composed as the designer composes them,
    ///   through their presenters and view models; their views are WPF and stay out.
    /// </summary>
    public class PaperAndWizardStepsComponentTests
    {
        /// <summary>
        ///   The designer shows a component each time it is selected: an edit made before is kept.
        /// </summary>
        [Fact]
        public void APaperSettingsOrientationChangedIsSavedWithItsOutputProfiles()
        {
            using (var solution = new TestSolution())
            {
                // A single Letter paper setting in portrait, whose printer profile Print has one
                // Tray output setting with source 2; every one of these values is checked again
                // after the round trip.
                var package = PackageEditorTests.WordTemplate(solution, new XElement(
                    "PaperSettings",
                    new XElement(
                        "PaperSetting",
                        new XAttribute("IdName", "Letter"),
                        new XAttribute("Orientation", "Portrait"),
                        new XAttribute("PaperSize", "Letter"),
                        new XElement("OutputProfiles", new XElement(
                            "OutputProfile",
                            new XAttribute("Id", "Print"),
                            new XAttribute("Type", "Printer"),
                            new XElement("OutputSettings", new XElement("OutputSetting", new XAttribute("Name", "Tray"), new XAttribute("Type", "Printer"), new XElement("Source", "2"))))))));
                using (var kernel = PackageEditorTests.OpenPackage(solution, package, BindPaper))
                {
                    // Children is read only after Show, since the presenter fills the singleton
                    // root view model that root resolves to from the same kernel.
                    var presenter = kernel.Get<PaperConfigurationPresenter>();
                    var root = kernel.Get<IPaperConfigurationViewModel>();
                    presenter.Show();
                    var setting = (IPaperSettingViewModel)root.Children.Single();
                    // PaperSizes and Orientations map an enum value to its display text; for
                    // Letter the expected text is US letter, not the XML's Letter.
                    Assert.Equal(new[] { "Letter", "US letter", "Portrait" }, new[] { setting.IdName, setting.PaperSizes[setting.PaperSize], setting.Orientations[setting.Orientation] });
                    var profile = setting.OutputProfiles.Single();
                    // The expected labels trace from the XML: Type Printer and Id Print give
                    // Printer (Print); Name Tray and Type Printer give Tray (Printer), followed by
                    // the Source 2.
                    Assert.Equal(new[] { "Printer (Print)", "Tray (Printer) 2" }, new[] { profile.Label }.Concat(profile.OutputSettings.Select(output => output.Label + " " + output.Source)));

                    setting.Orientation = Orientation.Landscape;
                    // A second Show, as on reselection, is expected to keep the unsaved Landscape,
                    // which is read from the child looked up again rather than from the old
                    // reference.
                    presenter.Show();
                    Assert.Equal(Orientation.Landscape, ((IPaperSettingViewModel)root.Children.Single()).Orientation);
                    // Both saves run before the kernel is disposed, the presenter's first; the
                    // next kernel opens the same package, so what it reads is what was written.
                    presenter.Save();
                    kernel.Get<IMelrotraFileSaver>().Save();
                }

                using (var kernel = PackageEditorTests.OpenPackage(solution, package, BindPaper))
                {
                    var setting = kernel.Get<IPaperConfiguration>().PaperSettings.Single();
                    // Only Orientation changed; IdName and PaperSize come back as they were read,
                    // now as model values rather than display labels.
                    Assert.Equal(new object[] { "Letter", PaperSize.Letter, Orientation.Landscape }, new object[] { setting.IdName, setting.PaperSize, setting.Orientation });
                    var output = setting.OutputProfiles.Single().OutputSettings.Single();
                    // The model keeps the output setting's raw Name, Type and Source, so the text
                    // is Tray Printer 2 where the view model showed Tray (Printer) 2.
                    Assert.Equal("Tray Printer 2", string.Join(" ", output.Name, output.Type, output.Source));
                }
            }
        }

        [Fact]
        public void AWizardStepSwitchedOffIsSaved()
        {
            using (var solution = new TestSolution())
            {
                // Packs the Report.optp master template from the solution; its stored steps are
                // read below as true, false, true.
                var package = PackageTests.Pack(solution, "MasterTemplate", "Report.optp");
                using (var kernel = PackageEditorTests.OpenPackage(solution, package, BindWizardSteps))
                {
                    var presenter = kernel.Get<WizardStepsPresenter>();
                    var steps = kernel.Get<IWizardStepsViewModel>();
                    presenter.Show();
                    Assert.Equal(new[] { true, false, true }, new[] { steps.DocumentLanguage, steps.PersonalProfile, steps.AdditionalInformation });

                    // Only DocumentLanguage is switched off, and the second Show is expected to
                    // leave it that way.
                    steps.DocumentLanguage = false;
                    presenter.Show();
                    Assert.False(steps.DocumentLanguage);
                    presenter.Save();
                    // Gives the master template file a presentation played by
                    // PresentationRecorder, one without slides, before PackageTests.Save runs on
                    // the kernel.
                    kernel.Get<IMasterTemplateFile<IOfficeFile>>().OfficeDocument = new PresentationRecorder().Open();
                    PackageTests.Save(kernel);
                }

                using (var kernel = PackageEditorTests.OpenPackage(solution, package, BindWizardSteps))
                {
                    var steps = kernel.Get<IWizardSteps>();
                    // Of the three steps, only DocumentLanguage differs from what the package
                    // held.
                    Assert.Equal(new[] { false, false, true }, new[] { steps.DocumentLanguage, steps.PersonalProfile, steps.AdditionalInformation });
                }
            }
        }

        /// <summary>
        ///   PaperConfigurationComponentModule's bindings that need no view.
        /// </summary>
        private static void BindPaper(IKernel kernel)
        {
            // Singleton, so the root view model the test resolves is the one instance the kernel
            // gives everywhere, including to the presenter; the child view models and presenters
            // below are transient, a new one per request.
            kernel.Bind<IPaperConfigurationViewModel>().To<PaperConfigurationViewModel>().InSingletonScope();
            kernel.Bind<IPaperSettingViewModel>().To<PaperSettingViewModel>();
            kernel.Bind<IOutputProfileViewModel>().To<OutputProfileViewModel>();
            kernel.Bind<IOutputSettingViewModel>().To<OutputSettingViewModel>();
            kernel.Bind<IOutputProfilePresenter>().To<OutputProfilePresenter>();
            kernel.Bind<IOutputSettingPresenter>().To<OutputSettingPresenter>();
            kernel.Bind<IPaperConfigurationViewModelFactory>().To<PaperConfigurationViewModelFactory>();
        }

        /// <summary>
        ///   WizardStepsComponentModule's binding that needs no view.
        /// </summary>
        private static void BindWizardSteps(IKernel kernel)
        {
            // The same singleton scope ties the steps view model the test reads to the one the
            // presenter fills.
            kernel.Bind<IWizardStepsViewModel>().To<WizardStepsViewModel>().InSingletonScope();
        }
    }
}
