/*
 * Registers the wizard step types with Ninject: one shared IWizardSteps flags object for all
 * consumers, and a new loader and saver for each resolution.
 */
using Ninject.Modules;

namespace Melrotra.PowerPointMasterTemplate.WizardStepsContainer
{
    public class WizardStepsModule : NinjectModule
    {
        #region NinjectModule Members

        public override void Load()
        {
            Bind<IWizardSteps>().To<WizardSteps>().InSingletonScope();
            Bind<IWizardStepsLoader>().To<WizardStepsLoader>().InTransientScope();
            Bind<IWizardStepsSaver>().To<WizardStepsSaver>().InTransientScope();
        }

        #endregion
    }
}
