/*
 * Base for all Office integration tree nodes, holding the identifier name, a validatable label and
 * visibility. Only IdName raises a change notification.
 */
using Melrotra.Components.Tree;
using Melrotra.PatternBase;
using Melrotra.Validation;
using System;
using System.ComponentModel;

namespace Melrotra.Components.OfficeIntegration
{
    [Serializable]
    public abstract class OfficeIntegrationViewModel : TreeNodeViewModel, IOfficeIntegrationViewModel
    {
        private const string IdPrefix = "o";
        /// <summary>
        /// The event args are created once and shared, so each IdName change reuses the same
        /// object.
        /// </summary>
        private static readonly PropertyChangedEventArgs IdNameChanged = NotifyPropertyChangedImplementation.CreatePropertyChangedEventArgs<OfficeIntegrationViewModel>(x => x.IdName);
        private string idName;

        protected OfficeIntegrationViewModel()
        {
            IdName = string.Empty;
            // There is one wrapper per node, and callers change the label through its Value.
            ValidatedLabel = new ValidatableValue<string> { Value = string.Empty };
        }

        public string IdName
        {
            get { return idName; }
            set
            {
                idName = value;
                // The notification is raised on every assignment, even if the value is unchanged.
                OnPropertyChanged(IdNameChanged);
            }
        }

        public ValidatableValue<string> ValidatedLabel { get; private set; }
        public bool Visible { get; set; }

        public override void EnsureUniqueness()
        {
            // Gives the node a new Id, for example "o" followed by a 36-character GUID string, 37
            // characters in all.
            Id = IdPrefix + Guid.NewGuid();
        }
    }
}
