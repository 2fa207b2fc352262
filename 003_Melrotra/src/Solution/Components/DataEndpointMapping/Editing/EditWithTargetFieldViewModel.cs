/*
 * Holds the same dialog state as EditViewModel plus a TargetField, for the dialog that also asks
 * for a field within the target. Source, TargetName, TargetField and Condition notify on every
 * set, even when the value is unchanged, so bindings re-read them. TargetType is a plain
 * auto-property without notification.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Melrotra.PatternBase;

namespace Melrotra.Solution.Components.DataEndpointMapping.Editing
{
    public class EditWithTargetFieldViewModel : NotifyPropertyChangedImplementation, IEditWithTargetFieldViewModel
    {
        /// <summary>
        /// Created at declaration and never replaced, so a view bound to AvailableTargetTypes keeps
        /// one collection for the object's whole life and sees only adds and removes.
        /// </summary>
        private readonly ObservableCollection<string> availableTargetTypes = new ObservableCollection<string>();
        private readonly IEditRibbonViewModel editRibbonViewModel;
        private string source;
        private string targetName;
        private string condition;
        private string targetField;

        public EditWithTargetFieldViewModel(IEditRibbonViewModel editRibbonViewModel)
        {
            this.editRibbonViewModel = editRibbonViewModel;
        }

        public IEditRibbonViewModel EditRibbonViewModel
        {
            get { return editRibbonViewModel; }
        }

        public string Source
        {
            get { return source; }
            set
            {
                source = value;
                OnPropertyChanged(() => Source);
            }
        }

        public string TargetName
        {
            get { return targetName; }
            set
            {
                targetName = value;
                OnPropertyChanged(() => TargetName);
            }
        }

        public string TargetField
        {
            get { return targetField; }
            set
            {
                targetField = value;
                OnPropertyChanged(() => TargetField);
            }
        }

        /// <summary>
        /// Has no change notification, so a value set after the view has bound does not show until
        /// the view reads it again.
        /// </summary>
        public string TargetType { get; set; }

        public string Condition
        {
            get { return condition; }
            set
            {
                condition = value;
                OnPropertyChanged(() => Condition);
            }
        }

        public ICollection<string> AvailableTargetTypes
        {
            get { return availableTargetTypes; }
        }
    }
}
