/*
 * Drives the mapping editor. Show copies the host's configuration into the shared list view model
 * as mapping view models, and the user then edits or inserts entries through one of three dialog
 * kinds. Save builds a configuration from that list and stores it back on the host. The dialog
 * kind depends only on the target type: "View" gets the dialog without a target name,
 * "MasterProperty" gets the one with an extra target field, and every other type gets the plain
 * dialog with a target name. A list entry changes only when ShowDialog returns true.
 */
using Melrotra.Components;
using System.Collections.Generic;

namespace Melrotra.Solution.Components.DataEndpointMapping.Editing
{
	public class DataEndpointMappingPresenter : ComponentPresenter, IDataEndpointMappingPresenter
	{
        /// <summary>
        /// First entry of the target type list offered in every dialog; it has no other use in this
        /// class.
        /// </summary>
        private const string DefaultTargetType = "Bookmark";
		
        /// <summary>
        /// Holds the configuration that Show reads and Save replaces.
        /// </summary>
        private readonly DataEndpointMappingConfigurationHost dataEndpointMappingConfigurationHost;
		private readonly IDataEndpointMappingViewModel dataEndpointMappingViewModel;
		private readonly IEditViewFactory editViewFactory;
		private readonly IEditViewModelFactory editViewModelFactory;
		private readonly IEditWithTargetFieldViewFactory editWithTargetFieldViewFactory;
		private readonly IEditWithTargetFieldViewModelFactory editWithTargetFieldViewModelFactory;
		private readonly IEditWithoutTargetNameViewFactory editWithoutTargetNameViewFactory;
		private readonly IEditWithoutTargetNameViewModelFactory editWithoutTargetNameViewModelFactory;
		private readonly IMappingViewModelFactory mappingViewModelFactory;
        private readonly IMappingViewModelCreator mappingViewModelCreator;
		private readonly IDataEndpointMappingCreator dataEndpointMappingCreator;
        /// <summary>
        /// The twelve target types copied into each dialog's AvailableTargetTypes, in the order
        /// they are added here.
        /// </summary>
        private readonly IEnumerable<string> targetTypes;

        public DataEndpointMappingPresenter(
			DataEndpointMappingConfigurationHost dataEndpointMappingConfigurationHost,
			IDataEndpointMappingViewModel dataEndpointMappingViewModel,
			IEditViewFactory editViewFactory,
			IEditViewModelFactory editViewModelFactory,
			IEditWithTargetFieldViewFactory editWithTargetFieldViewFactory,
			IEditWithTargetFieldViewModelFactory editWithTargetFieldViewModelFactory,
			IEditWithoutTargetNameViewFactory editWithoutTargetNameViewFactory,
			IEditWithoutTargetNameViewModelFactory editWithoutTargetNameViewModelFactory,
			IMappingViewModelFactory mappingViewModelFactory,
			IMappingViewModelCreator mappingViewModelCreator,
			IDataEndpointMappingCreator dataEndpointMappingCreator)
		{
            this.dataEndpointMappingConfigurationHost = dataEndpointMappingConfigurationHost;
			this.dataEndpointMappingViewModel = dataEndpointMappingViewModel;
			this.editViewFactory = editViewFactory;
			this.editViewModelFactory = editViewModelFactory;
			this.editWithTargetFieldViewFactory = editWithTargetFieldViewFactory;
			this.editWithTargetFieldViewModelFactory = editWithTargetFieldViewModelFactory;
			this.editWithoutTargetNameViewFactory = editWithoutTargetNameViewFactory;
			this.editWithoutTargetNameViewModelFactory = editWithoutTargetNameViewModelFactory;
			this.mappingViewModelFactory = mappingViewModelFactory;
            this.mappingViewModelCreator = mappingViewModelCreator;
			this.dataEndpointMappingCreator = dataEndpointMappingCreator;
            this.targetTypes = new List<string>
                {
                    DefaultTargetType,
                    "BuiltInDocumentProperty",
                    "ContentControlTitle",
                    "CustomDocumentProperty",
                    "DocumentVariable",
                    "melrotraCustomXmlPartProperty",
                    "SharePointMetadata",
                    "MasterProperty",
                    "Media",
                    "PictureContentControl",
                    "RichTextContentControl",
                    "View"
                };
        }

		/// <summary>
		/// Rebuilds the list from the host's current configuration, so entries edited since the
		/// last Save are discarded.
		/// </summary>
		public override void Show()
        {
            // Clearing first keeps a repeated Show from duplicating entries.
            dataEndpointMappingViewModel.Mappings.Clear();
            var mappingViewModels = mappingViewModelCreator.Create(dataEndpointMappingConfigurationHost.DataEndpointMappingConfiguration);
            foreach (var mappingViewModel in mappingViewModels)
            {
                dataEndpointMappingViewModel.Mappings.Add(mappingViewModel);
            }
		}

		/// <summary>
		/// Replaces the host's configuration wholesale with one that the creator builds from every
		/// entry now in the list.
		/// </summary>
		public override void Save()
		{
			var dataEndpointMappingProfile = dataEndpointMappingCreator.Create(dataEndpointMappingViewModel.Mappings);
			dataEndpointMappingConfigurationHost.DataEndpointMappingConfiguration = dataEndpointMappingProfile;
		}

		/// <summary>
		/// Opens the dialog that matches the entry's current target type. On save, it writes the
		/// dialog's values back into the same entry object, so the list keeps that instance and its
		/// sequence number.
		/// </summary>
		public void EditMapping(IMappingViewModel selectedItem)
		{
			if (IsTargetTypeWithoutTargetName(selectedItem.TargetType))
            {
                EditMappingWithoutTargetName(selectedItem);
                return;
            }

	        // This check is reached only for types other than "View". With the current sets the
	        // two checks never overlap, so their order decides nothing.
	        if (IsTargetTypeWithTargetField(selectedItem.TargetType))
	        {
	            EditMappingWithTargetField(selectedItem);
                return;
	        }
		    
            // Any other type, including one missing from targetTypes, falls through to the plain
            // target name dialog.
            EditMappingWithTargetName(selectedItem);
	    }

        /// <summary>
        /// Makes the same three-way choice as EditMapping, but the dialog starts empty with the
        /// given target type, and a saved result becomes a new entry instead of changing an
        /// existing one.
        /// </summary>
        public void InsertMapping(string targetType)
        {
            if (IsTargetTypeWithoutTargetName(targetType))
            {
                InsertMappingWithoutTargetName(targetType);
                return;
            }

            if (IsTargetTypeWithTargetField(targetType))
            {
                InsertMappingWithTargetField(targetType);
                return;
            }

            InsertMappingTargetName(targetType);
        }

        /// <summary>
        /// Only the exact, case-sensitive string "View" matches; "view" would get the target name
        /// dialog.
        /// </summary>
        private static bool IsTargetTypeWithoutTargetName(string targetType)
        {
            return targetType == "View";
        }

        /// <summary>
        /// Types that get the dialog with an extra target field. List.Contains matches them exactly
        /// and case-sensitively.
        /// </summary>
        private static readonly List<string> TargetTypesWithTargetField = new List<string> { "MasterProperty" };

        private static bool IsTargetTypeWithTargetField(string targetType)
        {
            return TargetTypesWithTargetField.Contains(targetType);
        }

        /// <summary>
        /// Edits an entry whose type has no target name. TargetName and TargetField on the entry
        /// are neither shown nor changed, even if the user switches to a type that uses them.
        /// </summary>
        private void EditMappingWithoutTargetName(IMappingViewModel selectedItem)
	    {
            var editWithoutTargetNameView = editWithoutTargetNameViewFactory.Create();
            var editWithoutTargetNameViewModel = editWithoutTargetNameViewModelFactory.Create();
            editWithoutTargetNameViewModel.Source = selectedItem.Source;
            editWithoutTargetNameViewModel.TargetType = selectedItem.TargetType;
            editWithoutTargetNameViewModel.Condition = selectedItem.Condition;
            // Copies every offered type into the dialog so the user can switch the entry's target
            // type there.
            foreach (var x in targetTypes)
	            editWithoutTargetNameViewModel.AvailableTargetTypes.Add(x);
            editWithoutTargetNameView.Initialize(editWithoutTargetNameViewModel);
            
            // ShowDialog returns a nullable bool; only true commits, while false or null leaves
            // the entry untouched.
            var saveButtonWasClicked = editWithoutTargetNameView.ShowDialog();
            if (saveButtonWasClicked.HasValue && saveButtonWasClicked.Value)
            {
                // update selectedItem 
                selectedItem.Source = editWithoutTargetNameViewModel.Source;
                selectedItem.TargetType = editWithoutTargetNameViewModel.TargetType;
                selectedItem.Condition = editWithoutTargetNameViewModel.Condition;
                // Setting item properties adds or removes nothing in the collection, so the sorted
                // list is refreshed explicitly to show the new values.
                dataEndpointMappingViewModel.RefreshMappingList();
            }
	    }

        /// <summary>
        /// Plain dialog: copies source, target name, type and condition both ways, and leaves
        /// TargetField on the entry as it was.
        /// </summary>
        private void EditMappingWithTargetName(IMappingViewModel selectedItem)
	    {
            var editView = editViewFactory.Create();
            IEditViewModel editViewModel = editViewModelFactory.Create();
            editViewModel.Source = selectedItem.Source;
            editViewModel.TargetName = selectedItem.TargetName;
            editViewModel.TargetType = selectedItem.TargetType;
            editViewModel.Condition = selectedItem.Condition;
            foreach (var x in targetTypes)
                editViewModel.AvailableTargetTypes.Add(x);
            editView.Initialize(editViewModel);
            // Same commit rule as the other dialogs: only a true result writes back.
            var saveButtonWasClicked = editView.ShowDialog();
            if (saveButtonWasClicked.HasValue && saveButtonWasClicked.Value)
            {
                // update selectedItem 
                selectedItem.Source = editViewModel.Source;
                selectedItem.TargetName = editViewModel.TargetName;
                selectedItem.TargetType = editViewModel.TargetType;
                selectedItem.Condition = editViewModel.Condition;
                dataEndpointMappingViewModel.RefreshMappingList();
            }
	    }

	    /// <summary>
	    /// Dialog for types in TargetTypesWithTargetField. It makes the same round trip as the
	    /// plain dialog and also carries TargetField.
	    /// </summary>
	    private void EditMappingWithTargetField(IMappingViewModel selectedItem)
	    {
	        var editWithTargetFieldView = editWithTargetFieldViewFactory.Create();
            IEditWithTargetFieldViewModel editWithTargetFieldViewModel = editWithTargetFieldViewModelFactory.Create();
            editWithTargetFieldViewModel.Source = selectedItem.Source;
            editWithTargetFieldViewModel.TargetName = selectedItem.TargetName;
            editWithTargetFieldViewModel.TargetField = selectedItem.TargetField;
            editWithTargetFieldViewModel.TargetType = selectedItem.TargetType;
            editWithTargetFieldViewModel.Condition = selectedItem.Condition;
            foreach (var x in targetTypes)
                editWithTargetFieldViewModel.AvailableTargetTypes.Add(x);
            editWithTargetFieldView.Initialize(editWithTargetFieldViewModel);
            var saveButtonWasClicked = editWithTargetFieldView.ShowDialog();
            if (saveButtonWasClicked.HasValue && saveButtonWasClicked.Value)
            {
                // update selectedItem 
                selectedItem.Source = editWithTargetFieldViewModel.Source;
                selectedItem.TargetName = editWithTargetFieldViewModel.TargetName;
                selectedItem.TargetField = editWithTargetFieldViewModel.TargetField;
                selectedItem.TargetType = editWithTargetFieldViewModel.TargetType;
                selectedItem.Condition = editWithTargetFieldViewModel.Condition;
                dataEndpointMappingViewModel.RefreshMappingList();
            }
	    }

	    /// <summary>
	    /// Seeds source and condition with empty strings and preselects the requested type;
	    /// cancelling creates no entry.
	    /// </summary>
	    private void InsertMappingWithoutTargetName(string targetType)
        {
            var editWithoutTargetNameView = editWithoutTargetNameViewFactory.Create();
            var editWithoutTargetNameViewModel = editWithoutTargetNameViewModelFactory.Create();
            editWithoutTargetNameViewModel.Source = string.Empty;
            editWithoutTargetNameViewModel.TargetType = targetType;
            editWithoutTargetNameViewModel.Condition = string.Empty;
            foreach (var x in targetTypes)
                editWithoutTargetNameViewModel.AvailableTargetTypes.Add(x);
            editWithoutTargetNameView.Initialize(editWithoutTargetNameViewModel);
            var saveButtonWasClicked = editWithoutTargetNameView.ShowDialog();
            if (saveButtonWasClicked.HasValue && saveButtonWasClicked.Value)
            {
                // A separate list entry comes from the mapping factory and is filled from the
                // dialog. Its sequence number is assigned by the list view model when it is
                // inserted.
                var newMapping = mappingViewModelFactory.Create();
                newMapping.Source = editWithoutTargetNameViewModel.Source;
                newMapping.TargetType = editWithoutTargetNameViewModel.TargetType;
                newMapping.Condition = editWithoutTargetNameViewModel.Condition;
                // Inserts the entry relative to the current selection and then selects it.
                dataEndpointMappingViewModel.InsertAndSelectNewlyInsertedMapping(newMapping);
            }
	    }

        /// <summary>
        /// Plain-dialog insert, which also starts the target name as an empty string.
        /// </summary>
        private void InsertMappingTargetName(string targetType)
        {
            var editView = editViewFactory.Create();
            var editViewModel = editViewModelFactory.Create();
            editViewModel.Source = string.Empty;
            editViewModel.TargetName = string.Empty;
            editViewModel.TargetType = targetType;
            editViewModel.Condition = string.Empty;
            foreach (var x in targetTypes)
                editViewModel.AvailableTargetTypes.Add(x);
            editView.Initialize(editViewModel);
            var saveButtonWasClicked = editView.ShowDialog();
            // Cancelling or closing the dialog creates nothing.
            if (saveButtonWasClicked.HasValue && saveButtonWasClicked.Value)
            {
                var newMapping = mappingViewModelFactory.Create();
                newMapping.Source = editViewModel.Source;
                newMapping.TargetName = editViewModel.TargetName;
                newMapping.TargetType = editViewModel.TargetType;
                newMapping.Condition = editViewModel.Condition;
                dataEndpointMappingViewModel.InsertAndSelectNewlyInsertedMapping(newMapping);
            }
        }

	    /// <summary>
	    /// Target-field insert: all four text fields start empty, and TargetField is copied into
	    /// the new entry together with the rest.
	    /// </summary>
	    private void InsertMappingWithTargetField(string targetType)
	    {
			var editWithTargetFieldView = editWithTargetFieldViewFactory.Create();
			var editWithTargetFieldViewModel = editWithTargetFieldViewModelFactory.Create();
            editWithTargetFieldViewModel.Source = string.Empty;
            editWithTargetFieldViewModel.TargetName = string.Empty;
            editWithTargetFieldViewModel.TargetField = string.Empty;
            editWithTargetFieldViewModel.TargetType = targetType;
            editWithTargetFieldViewModel.Condition = string.Empty;
            foreach (var x in targetTypes)
                editWithTargetFieldViewModel.AvailableTargetTypes.Add(x);
            editWithTargetFieldView.Initialize(editWithTargetFieldViewModel);
            var saveButtonWasClicked = editWithTargetFieldView.ShowDialog();
            if (saveButtonWasClicked.HasValue && saveButtonWasClicked.Value)
            {
                // create a real view model / add to the list
                var newMapping = mappingViewModelFactory.Create();
                newMapping.Source = editWithTargetFieldViewModel.Source;
                newMapping.TargetName = editWithTargetFieldViewModel.TargetName;
                newMapping.TargetField = editWithTargetFieldViewModel.TargetField;
                newMapping.TargetType = editWithTargetFieldViewModel.TargetType;
                newMapping.Condition = editWithTargetFieldViewModel.Condition;
                dataEndpointMappingViewModel.InsertAndSelectNewlyInsertedMapping(newMapping);
            }
	    }
	}
}
