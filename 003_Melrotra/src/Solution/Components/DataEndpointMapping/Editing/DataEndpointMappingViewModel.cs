/*
 * Keeps the editable list of mapping view models and the current selection, and orders the entries
 * by SequenceNumber. Every add or remove in the list, and every explicit refresh, raises a change
 * for MappingsSorted, which is a fresh copy sorted by sequence number. A new entry takes the
 * selected entry's number, which shifts that entry and all higher ones up by one; with no
 * selection, the new entry goes after the highest number. Moving up or down swaps numbers with the
 * nearest neighbour. The cut and paste commands are built with callbacks into this class's remove,
 * insert and target name methods.
 */
using System.Windows.Input;
using Ninject;
using Melrotra.PatternBase;
using Melrotra.Solution.Components.DataEndpointMapping.Editing.Commands;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;

namespace Melrotra.Solution.Components.DataEndpointMapping.Editing
{
    public class DataEndpointMappingViewModel : NotifyPropertyChangedImplementation, IDataEndpointMappingViewModel
    {
		private readonly ICopyDataEndpointMappingCommand copyDataEndpointMappingCommand;
		private readonly ICutDataEndpointMappingCommand cutDataEndpointMappingCommand;
		private readonly IPasteDataEndpointMappingCommand pasteDataEndpointMappingCommand;

		private IMappingViewModel selectedItem;

		
        public DataEndpointMappingViewModel(
			ICopyDataEndpointMappingCommand copyDataEndpointMappingCommand,
			ICutDataEndpointMappingCommandFactory cutDataEndpointMappingCommandFactory,
			IPasteDataEndpointMappingCommandFactory pasteDataEndpointMappingCommandFactory)
        { 
			this.copyDataEndpointMappingCommand = copyDataEndpointMappingCommand;
			
			// The cut command calls back into RemoveDataEndpointMapping. The paste command calls
			// back into insert-and-select and reads existing target names through GetTargetNames.
			cutDataEndpointMappingCommand = cutDataEndpointMappingCommandFactory.Create(RemoveDataEndpointMapping);
			pasteDataEndpointMappingCommand = pasteDataEndpointMappingCommandFactory.Create(InsertAndSelectNewlyInsertedMapping, GetTargetNames);

		    ObservableCollection<IMappingViewModel> localMappings = new ObservableCollection<IMappingViewModel>();
		    // Subscribing before the list is exposed means every add, remove or clear notifies
		    // MappingsSorted.
		    localMappings.CollectionChanged += (sender, args) => OnPropertyChanged(() => MappingsSorted);
		    
            Mappings = localMappings;
        }

		public IMappingViewModel SelectedItem
        {
            get { return selectedItem; }
            set
			{
				// Compares references, so setting the same entry again raises no notification.
				if (selectedItem != value)
				{
                    selectedItem = value;
                    OnPropertyChanged(() => SelectedItem);
				}
			}
        }


        [Named("topic://EditDataEndpointMapping")]
        [Inject]
        public IRibbonCommand EditCommand { get; set; }

        public IList<IMappingViewModel> Mappings { get; private set; }
        public IEnumerable<IMappingViewModel> MappingsSorted {
            // Sorts a copy on each read. OrderBy is stable, so entries with equal numbers keep
            // their list order.
            get { return Mappings.OrderBy(x => x.SequenceNumber).ToList(); }
        }

		public ICommand CopyDataEndpointMappingCommand
		{
			get { return copyDataEndpointMappingCommand; }
		}

		public ICommand PasteDataEndpointMappingCommand
		{
			get { return pasteDataEndpointMappingCommand; }
		}

		public ICommand CutDataEndpointMappingCommand
		{
			get { return cutDataEndpointMappingCommand; }
		}

        public void RefreshMappingList()
        {
            OnPropertyChanged(() => MappingsSorted);
        }

	    /// <summary>
	    /// Takes the name from every entry, so duplicates and null names appear as they are; the
	    /// result is a separate list.
	    /// </summary>
	    public ICollection<string> GetTargetNames()
	    {
	        return Mappings.Select(x => x.TargetName).ToList();
	    }

	    public void InsertAndSelectNewlyInsertedMapping(IMappingViewModel newMapping)
		{
			// The number is taken before Add, so the renumbering does not shift the new entry
			// itself.
			newMapping.SequenceNumber = IdentifySequenceNumberAndRearrangeMappingsIfNeeded();
            Mappings.Add(newMapping);
            SelectedItem = newMapping;
		}

		public void RemoveDataEndpointMapping(IMappingViewModel dataEndpointMappingToRemove)
		{
			// An entry not in the list is ignored. Removal leaves a gap in the numbers, which the
			// move methods handle by swapping with the nearest number rather than the next
			// integer.
			if (Mappings.Contains(dataEndpointMappingToRemove))
			{
				Mappings.Remove(dataEndpointMappingToRemove);
			}
		}

		/// <summary>
		/// Expects a selection. With numbers 0, 2, 5 and the entry at 2 selected, the entry at 5 is
		/// found and the two swap, giving the selected entry 5 and the other 2. If the selected
		/// entry is already highest, nothing changes; entries that share its number are never
		/// chosen.
		/// </summary>
		public void MoveSelectedDown()
		{
			var selectedOne = SelectedItem;
            var oneUnderSelectedOneOrderedBySequenceNumber =
                Mappings
                    .Where(x => x.SequenceNumber > selectedOne.SequenceNumber)
                    .OrderBy(x => x.SequenceNumber)
                    .FirstOrDefault();

            if (oneUnderSelectedOneOrderedBySequenceNumber == null)
            {
                return;
            }
		    
            var sequenceNumberUnderSelectedOneOrderedBySequenceNumber = oneUnderSelectedOneOrderedBySequenceNumber.SequenceNumber;
            oneUnderSelectedOneOrderedBySequenceNumber.SequenceNumber = SelectedItem.SequenceNumber;
            SelectedItem.SequenceNumber = sequenceNumberUnderSelectedOneOrderedBySequenceNumber; 
		    
            RefreshMappingList();
		}

        /// <summary>
        /// Mirrors MoveSelectedDown: the nearest lower number is the last one after an ascending
        /// sort. With 0, 2, 5 and the entry at 2 selected, the selected entry gets 0 and the other
        /// gets 2.
        /// </summary>
        public void MoveSelectedUp()
        {
            var selectedOne = SelectedItem;
            var oneAboveSelectedOneOrderedBySequenceNumber =
                Mappings
                    .Where(x => x.SequenceNumber < selectedOne.SequenceNumber)
                    .OrderBy(x => x.SequenceNumber)
                    .LastOrDefault();

            if (oneAboveSelectedOneOrderedBySequenceNumber == null)
            {
                return;
            }

            var sequenceNumberAboveSelectedOneOrderedBySequenceNumber = oneAboveSelectedOneOrderedBySequenceNumber.SequenceNumber;
            oneAboveSelectedOneOrderedBySequenceNumber.SequenceNumber = SelectedItem.SequenceNumber;
            SelectedItem.SequenceNumber = sequenceNumberAboveSelectedOneOrderedBySequenceNumber;

            RefreshMappingList();
        }

        /// <summary>
        /// Without a selection the new item goes last, after the highest number: with numbers
        /// 0,2,3 it gets 4.
        /// </summary>
        private int IdentifySequenceNumberAndRearrangeMappingsIfNeeded()
        {
            if (SelectedItem == null)
            {
                // An empty list yields 0 through DefaultIfEmpty.
                return Mappings.Select(x => x.SequenceNumber + 1).DefaultIfEmpty(0).Max();
            }

            // With a selection, the new entry takes the selected number and pushes the rest along.
            // Numbers 0, 1, 2 with 1 selected become 0, 2, 3, and the new entry gets 1, so it
            // sorts just above the selected one.
            var sequenceNumberToInsert = SelectedItem.SequenceNumber;
            IncrementSequenceNumbersIncludingSelectedItem(sequenceNumberToInsert);

            return sequenceNumberToInsert;
        }

        private void IncrementSequenceNumbersIncludingSelectedItem(int sequenceNumberToInsert)
        {
            // The greater-or-equal test includes the selected entry itself and any entry that
            // shares its number.
            foreach (var x in Mappings.Where(x => x.SequenceNumber >= sequenceNumberToInsert))
            {
                x.SequenceNumber += 1;
            }
        }
    }
}
