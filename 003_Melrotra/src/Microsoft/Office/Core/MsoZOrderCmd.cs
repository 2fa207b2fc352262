/*
 * Z-order commands, sent to the COM side as integers 0 through 5.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core
{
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
