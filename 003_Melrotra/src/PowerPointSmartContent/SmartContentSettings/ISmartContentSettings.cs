/*
 * Smart content settings, which hold only the position where content is inserted.
 */
namespace Melrotra.PowerPointSmartContent.SmartContentSettings
{
	public interface ISmartContentSettings
	{
		InsertContentPosition InsertContentPosition { get; set; }
	}
}
