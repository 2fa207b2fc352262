using System.Collections.Generic;

namespace Melrotra.Solution.Components.DataEndpointMapping.Editing
{
	/// <summary>
	/// The view model for the data endpoint mapping edit dialog 
	/// (the dialog that opens for editing a data endpoint mapping 
	/// - not the one allowing to set up the whole configuration).
	/// </summary>
	public interface IEditWithoutTargetNameViewModel
	{
		/// <summary>
		/// Edit dialog model for target types that need no target name.
		/// </summary>
		IEditRibbonViewModel EditRibbonViewModel { get; }

		string Source { get; set; }
		string TargetType { get; set; }
		string Condition { get; set; }

		ICollection<string> AvailableTargetTypes { get; }
	}
}
