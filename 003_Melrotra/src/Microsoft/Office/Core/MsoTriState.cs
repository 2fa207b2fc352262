using System.Runtime.InteropServices;

namespace Microsoft.Office.Core
{
	/// <summary>
	/// msoTrue is -1, not 1. msoCTrue (1) is a separate value, so a test against msoTrue does not
	/// match 1.
	/// </summary>
	[TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoTriState")]
	public enum MsoTriState
	{
		msoTrue = -1,
		msoFalse = 0,
		msoCTrue = 1,
		/// <summary>
		/// Toggle and Mixed are extra states, not booleans; do not cast them to bool.
		/// </summary>
		msoTriStateToggle = -3,
		msoTriStateMixed = -2
	}
}
