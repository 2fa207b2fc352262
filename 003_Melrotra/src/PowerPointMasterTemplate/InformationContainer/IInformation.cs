/*
 * Text metadata of a master template: a display name and an info text next to document properties
 * such as title, author, company and keywords. Every member is a settable string, so empty or null
 * values are left to implementations.
 */
namespace Melrotra.PowerPointMasterTemplate.InformationContainer
{
	/// <summary>
	/// This interface exposes the PowerPoint core properties.
	/// </summary>
	public interface IInformation
	{
		string DisplayName { get; set; }
		string Info { get; set; }
		string Title { get; set; }
		string Subject { get; set; }
		string Author { get; set; }
		string Manager { get; set; }
		string Company { get; set; }
		string Category { get; set; }
		string Keywords { get; set; }
		string Comments { get; set; }
	}
}
