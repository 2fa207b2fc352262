/*
 * Builds the nodes of the picture configuration tree and the container presenters that go with
 * them. Page setup nodes get their paper size and orientation choices, and output profile nodes
 * get their three UseData choices. All of these choices take their texts from the one localization
 * dictionary given at construction. Each container presenter receives this factory and the picture
 * configuration factory, together with a model and its view model node: one presenter for a
 * picture, one for a page setup specific entry.
 */
using Melrotra.Localization.Engine;
using Melrotra.PatternBase;
using Melrotra.Solution.Components;
using Melrotra.Solution.Word;
using Melrotra.Solution.WordMasterTemplate.Pictures;

namespace Melrotra.Components.PictureConfiguration
{
    /// <summary>
    /// Each call gives a new node, its choices' texts in the user's language, or a new container
    /// presenter for the given model and node.
    /// </summary>
    public class PictureConfigurationViewModelFactory : IPictureConfigurationViewModelFactory
    {
        private readonly IPictureConfigurationFactory pictureConfigurationFactory;
        private readonly ILocalizationDictionary localizationDictionary;

        public PictureConfigurationViewModelFactory(IPictureConfigurationFactory pictureConfigurationFactory, ILocalizationDictionary localizationDictionary)
        {
            this.pictureConfigurationFactory = pictureConfigurationFactory;
            this.localizationDictionary = localizationDictionary;
        }

        public IPictureSetViewModel CreatePictureViewModel()
        {
            return new PictureSetViewModel();
        }

        public IPageSetupSpecificViewModel CreatePageSetupSpecificViewModel()
        {
            var viewModel = new PageSetupSpecificViewModel();
            // Both choice lists are filled before the node is returned, so a view bound to it
            // finds them already there; the two Populate calls take the dictionary for the
            // choices' texts.
            viewModel.PaperSizes.PopulateWithPaperSize(this.localizationDictionary);
            viewModel.Orientations.PopulateWithOrientation(this.localizationDictionary);
            return viewModel;
        }

        public IPresenter CreatePageSetupSpecificContainerPresenter(IPicture picture, IPictureSetViewModel pictureSetViewModel)
        {
            // The presenter gets this factory itself, so anything it asks this factory for uses
            // the same localization dictionary.
            return new PageSetupSpecificContainerPresenter(this, this.pictureConfigurationFactory, picture, pictureSetViewModel);
        }

        public IPresenter CreateOutputProfileSpecificContainerPresenter(IPageSetupSpecific pageSetupSpecific, IPageSetupSpecificViewModel pageSetupSpecificViewModel)
        {
            return new OutputProfileSpecificContainerPresenter(this, this.pictureConfigurationFactory, pageSetupSpecific, pageSetupSpecificViewModel);
        }

        public IOutputProfileSpecificViewModel CreateOutputProfileSpecificViewModel()
        {
            var viewModel = new OutputProfileSpecificViewModel();
            // Each UseData value is paired with its localized caption; GetLocalizedObject gets the
            // same qualified key, key and default that the translate markup in
            // TranslationsComponentModule carries.
            viewModel.UseDataEntries.Add(OutputProfileSpecific.UseData.UseDefault, this.localizationDictionary.GetLocalizedObject<string>("OutputProfileSpecific.UseDefault", "UseDefault", "Use default"));
            viewModel.UseDataEntries.Add(OutputProfileSpecific.UseData.UseNone, this.localizationDictionary.GetLocalizedObject<string>("OutputProfileSpecific.UseNone", "UseNone", "Use none"));
            viewModel.UseDataEntries.Add(OutputProfileSpecific.UseData.UseDefined, this.localizationDictionary.GetLocalizedObject<string>("OutputProfileSpecific.UseDefined", "UseDefined", "Use defined"));
            return viewModel;
        }
    }
}
