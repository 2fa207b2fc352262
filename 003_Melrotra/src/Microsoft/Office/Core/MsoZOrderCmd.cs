using System.Runtime.InteropServices;

namespace Microsoft.Office.Core
{
	/// <summary>
	/// Reordering commands for shapes; values 4 and 5 place a shape in front of or behind the text.
	/// </summary>
	[TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoZOrderCmd")]
	public enum MsoZOrderCmd
	{
		msoBringToFront = 0,
		msoSendToBack = 1,
		msoBringForward = 2,
		msoSendBackward = 3,
		msoBringInFrontOfText = 4,
		msoSendBehindText = 5
	}
}
