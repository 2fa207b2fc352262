/*
 * Supplies the Word variant of the Office 2007 presenter. The class adds no behaviour and passes
 * every constructor dependency unchanged to Office2007Presenter, so all the work happens in the
 * base class. The only thing that sets it apart is which settings loader and saver Ninject injects
 * into it.
 */
using Melrotra.Components.Tree;
using Melrotra.Office.Facade;
using Melrotra.Solution.OfficeIntegrationContainer;
using Melrotra.Solution.OfficeIntegrationContainer.Office2007;
using Ninject;
using Melrotra.Solution;

namespace Melrotra.Components.OfficeIntegration.Office2007
{
    public class Office2007WordPresenter : Office2007Presenter
    {                
        /// <summary>
        /// Both Named attributes make Ninject choose the loader and saver bindings that were
        /// registered under this same topic name. If no binding carries that name, Ninject cannot
        /// build the presenter. Apart from that constraint, the base class receives these two
        /// objects like any other argument.
        /// </summary>
        public Office2007WordPresenter(
            IOfficeIntegration officeIntegration,
            IOfficeIntegrationRootViewModel office2007IntegrationViewModel,
            IOffice2007ViewModelFactory officeIntegrationViewModelFactory,
            IOffice2007Factory officeIntegrationFactory,
            bbv.Common.RuleEngine.IRuleEngine ruleEngine,
            IValidationPairsCreatorFactory validationPairsCreatorFactory,
            ITreeNavigatedViewModelSettings viewModelSettings,
            ITreeNavigatedViewModelSettingsPresenter viewModelSettingsPresenter,
            [Named("topic://Office2007WordRibbonTreeNavigatedViewModelSettingsName")]
            ITreeNavigatedViewModelSettingsLoader treeNavigatedViewModelSettingsLoader,
            [Named("topic://Office2007WordRibbonTreeNavigatedViewModelSettingsName")]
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
