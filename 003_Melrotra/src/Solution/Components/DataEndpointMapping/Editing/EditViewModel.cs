/*
 * Holds what the basic mapping edit dialog edits: source, target name, target type and condition.
 * It also carries the ribbon view model and a list of target types to pick from. Source,
 * TargetName and Condition raise PropertyChanged on every set, even when the value is unchanged.
 * TargetType raises nothing, so a bound view won't see a change made from code.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Melrotra.PatternBase;

namespace Melrotra.Solution.Components.DataEndpointMapping.Editing
{
    public class EditViewModel : NotifyPropertyChangedImplementation, IEditViewModel
    {
        private readonly ObservableCollection<string> availableTargetTypes;
        private readonly IEditRibbonViewModel editRibbonViewModel;
        private string source;
        private string targetName;
        private string condition;

        public EditViewModel(
            IEditRibbonViewModel editRibbonViewModel)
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

        /// <summary>
        /// Exposed as ICollection so callers can fill it, while the ObservableCollection behind it
        /// tells a bound view about each add or remove.
        /// </summary>
        public ICollection<string> AvailableTargetTypes
        {
            get { return availableTargetTypes; }
        }
    }
}
