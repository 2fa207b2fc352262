/*
 * View model behind the edit dialog for mappings without a target name. Source and Condition raise
 * change notifications when set, but TargetType does not. The offered target types sit in a
 * read-only reference to a collection that callers fill in place. The ribbon view model is passed
 * in and exposed unchanged.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using Melrotra.PatternBase;

namespace Melrotra.Solution.Components.DataEndpointMapping.Editing
{
    public class EditWithoutTargetNameViewModel : NotifyPropertyChangedImplementation, IEditWithoutTargetNameViewModel
    {
        private readonly ObservableCollection<string> availableTargetTypes;
        private readonly IEditRibbonViewModel editRibbonViewModel;

        private string source;
        private string condition;

        public EditWithoutTargetNameViewModel(IEditRibbonViewModel editRibbonViewModel)
        {
            this.editRibbonViewModel = editRibbonViewModel;
            availableTargetTypes = new ObservableCollection<string>();
        }

        public IEditRibbonViewModel EditRibbonViewModel
        {
            get { return editRibbonViewModel; }
        }

        public string Source 
        { 
            get
            {
                return source;
            }
            
            set
            {
                source = value;
                // The lambda names the property for the notification, which is raised even when
                // the value is unchanged.
                OnPropertyChanged(() => Source);
            }
        }

        /// <summary>
        /// Plain auto-property: unlike Source and Condition, it raises no change notification.
        /// </summary>
        public string TargetType { get; set; }

        public string Condition 
        { 
            get
            {
                return condition;
            }
            
            set
            {
                condition = value;
                OnPropertyChanged(() => Condition);
            }
        }

        /// <summary>
        /// Exposed as ICollection so callers add and remove items, while the ObservableCollection
        /// behind it lets bindings see those changes.
        /// </summary>
        public ICollection<string> AvailableTargetTypes
        {
            get { return availableTargetTypes; }
        }
    }
}
