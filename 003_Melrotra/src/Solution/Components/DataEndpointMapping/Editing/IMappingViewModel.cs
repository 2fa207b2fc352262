/*
 * One editable mapping: a source, a target name, field and type, a condition and a sequence
 * number, plus a read-only display form of the target name.
 */
namespace Melrotra.Solution.Components.DataEndpointMapping.Editing
{
	public interface IMappingViewModel
	{
		string Source { get; set; }
		string TargetName { get; set; }
		string DisplayTargetName { get; }
		string TargetField { get; set; }
		string TargetType { get; set; }
		string Condition { get; set; }
		int SequenceNumber { get; set; }
	}
}
