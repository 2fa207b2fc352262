/*
 * Where smart content is inserted: at the start, at the end, or at the cursor.
 */
namespace Melrotra.PowerPointSmartContent.SmartContentSettings
{
	public enum InsertContentPosition
	{
		Start,
		End,
		Cursor
	}
}
