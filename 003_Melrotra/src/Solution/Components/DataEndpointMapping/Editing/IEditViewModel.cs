using System.Collections.Generic;

namespace Melrotra.Solution.Components.DataEndpointMapping.Editing
{
	/// <summary>
	/// The view model for the data endpoint mapping edit dialog 
	/// (the dialog that opens for editing a data endpoint mapping 
	/// - not the one allowing to set up the whole configuration).
	/// </summary>
	public interface IEditViewModel
	{
		/// <summary>
		/// Source and Condition are expressions; TargetType must be one of AvailableTargetTypes.
		/// </summary>
		IEditRibbonViewModel EditRibbonViewModel { get; }

		string Source { get; set; }
		string TargetName { get; set; }
		string TargetType { get; set; }
		string Condition { get; set; }

		ICollection<string> AvailableTargetTypes { get; }
	}
}
