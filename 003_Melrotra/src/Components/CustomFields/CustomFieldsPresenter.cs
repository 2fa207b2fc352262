/*
 * Presenter that copies the custom fields into the view model for display and writes the user's
 * choices back. Show rebuilds the list from scratch, with one view model per custom field. Save
 * copies each view model's ShowCustomField flag onto the field with the same Id. Only
 * ShowCustomField is written back; the label is for display only.
 */
using System.Linq;
using Melrotra.Localization;
using Melrotra.PowerPointMasterTemplate.CustomFieldsContainer;

namespace Melrotra.Components.CustomFields
{
    public class CustomFieldsPresenter : ComponentPresenter
    {
        private readonly ICustomFieldsViewModel customFieldsViewModel;
        private readonly ICustomFields customFields;
        private readonly ICustomFieldsComponentFactory customFieldsComponentFactory;
        private readonly IMultisegmentStringResolver multisegmentStringResolver;

        public CustomFieldsPresenter(
            ICustomFields customFields,
            ICustomFieldsViewModel customFieldsViewModel,
            ICustomFieldsComponentFactory customFieldsComponentFactory,
            IMultisegmentStringResolver multisegmentStringResolver
            )
        {
            this.customFieldsViewModel = customFieldsViewModel;
            this.customFields = customFields;
            this.customFieldsComponentFactory = customFieldsComponentFactory;
            this.multisegmentStringResolver = multisegmentStringResolver;
        }

        public override void Show()
        {
            // Clearing first means a repeated Show does not duplicate entries.
            customFieldsViewModel.Children.Clear();

            foreach(var customField in customFields.CustomFieldsCollection)
            {
                var newCustomFieldViewModel = customFieldsComponentFactory.CreateCustomFieldViewModel();
                newCustomFieldViewModel.Id = customField.Id;
                // The resolved label is followed by the raw IdName, e.g. a label resolving to
                // "Client" with IdName "ClientName" gives "Client (ClientName)".
                newCustomFieldViewModel.Label = string.Format("{0} ({1})", multisegmentStringResolver.Resolve(customField.Label), customField.IdName);
                newCustomFieldViewModel.ShowCustomField = customField.ShowCustomField;
                
                customFieldsViewModel.Children.Add(newCustomFieldViewModel);
            }
        }

        public override void Save()
        {
            foreach(var customFieldViewModel in customFieldsViewModel.Children)
            {
                // Matches by Id; every child comes from Show, but if no field has this Id,
                // FirstOrDefault returns null and the assignment throws a NullReferenceException.
                customFields.CustomFieldsCollection.Where(customField => customField.Id == customFieldViewModel.Id).FirstOrDefault().ShowCustomField = customFieldViewModel.ShowCustomField;
            }
        }
    }
}
