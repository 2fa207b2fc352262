using System.Collections.Generic;

namespace Melrotra.Solution.Components.DataEndpointMapping.Editing
{
	/// <summary>
	/// The view model for the data endpoint mapping edit dialog 
	/// (the dialog that opens for editing a data endpoint mapping 
	/// - not the one allowing to set up the whole configuration).
	/// </summary>
	public interface IEditWithTargetFieldViewModel
	{
		/// <summary>
		/// Like the plain edit dialog, with TargetField added for targets that have fields.
		/// </summary>
		IEditRibbonViewModel EditRibbonViewModel { get; }

		string Source { get; set; }
		string TargetName { get; set; }
		string TargetField { get; set; }
		string TargetType { get; set; }
		string Condition { get; set; }

		ICollection<string> AvailableTargetTypes { get; }
	}
}
