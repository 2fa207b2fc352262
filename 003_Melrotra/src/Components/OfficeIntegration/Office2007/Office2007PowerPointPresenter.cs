/*
 * Passes every dependency through to the 2007 base presenter and adds no logic of its own. What
 * sets it apart is that its settings loader and saver are requested under the PowerPoint ribbon
 * name that Office2007PowerPointSolutionModule defines. Ninject therefore injects the bindings
 * registered under that name, while every other parameter is resolved without a name.
 */
using Melrotra.Components.Tree;
using Melrotra.Solution;
using Melrotra.Solution.OfficeIntegrationContainer;
using Melrotra.Solution.OfficeIntegrationContainer.Office2007;
using Ninject;

namespace Melrotra.Components.OfficeIntegration.Office2007
{
    /// <summary>
    /// PowerPoint-specific presenter: it selects the PowerPoint ribbon's settings loader and saver
    /// for the shared base presenter.
    /// </summary>
    public class Office2007PowerPointPresenter : Office2007Presenter
    {
        /// <summary>
        /// The arguments reach the base in the same order they arrive. If no loader or saver is
        /// bound under the PowerPoint name, Ninject cannot build this presenter.
        /// </summary>
        public Office2007PowerPointPresenter(
            IOfficeIntegration officeIntegration,
            IOfficeIntegrationRootViewModel office2007IntegrationViewModel,
            IOffice2007ViewModelFactory officeIntegrationViewModelFactory,
            IOffice2007Factory officeIntegrationFactory,
            bbv.Common.RuleEngine.IRuleEngine ruleEngine,
            IValidationPairsCreatorFactory validationPairsCreatorFactory,
            ITreeNavigatedViewModelSettings viewModelSettings,
            ITreeNavigatedViewModelSettingsPresenter viewModelSettingsPresenter,
            [Named(Office2007PowerPointSolutionModule.Office2007PowerPointRibbonTreeNavigatedViewModelSettingsName)]
            ITreeNavigatedViewModelSettingsLoader treeNavigatedViewModelSettingsLoader,
            [Named(Office2007PowerPointSolutionModule.Office2007PowerPointRibbonTreeNavigatedViewModelSettingsName)]
            ITreeNavigatedViewModelSettingsSaver treeNavigatedViewModelSettingsSaver)
            : base(
                officeIntegration,
                office2007IntegrationViewModel,
                officeIntegrationViewModelFactory,
                officeIntegrationFactory,
                ruleEngine,
                validationPairsCreatorFactory,
                viewModelSettings,
                viewModelSettingsPresenter,
                treeNavigatedViewModelSettingsLoader,
                treeNavigatedViewModelSettingsSaver)
        {
        }
    }
}
