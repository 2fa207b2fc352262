/*
 * Holds the custom field rows; the ObservableCollection behind Children lets bound controls see
 * the presenter's clears and adds.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Melrotra.Localization;

namespace Melrotra.Components.CustomFields
{
    public class CustomFieldsViewModel : ICustomFieldsViewModel
    {
        public CustomFieldsViewModel()
        {
            Children = new ObservableCollection<ICustomFieldViewModel>();
        }

        public ICollection<ICustomFieldViewModel> Children
        {
            get;
            private set;
        }
    }
}
