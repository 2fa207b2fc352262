/*
 * Office tri-state values; msoTrue is -1, while msoCTrue is 1.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core
{
	public enum MsoTriState
	{
		msoTrue = -1,
		msoFalse = 0,
		msoCTrue = 1,
		msoTriStateToggle = -3,
		msoTriStateMixed = -2
	}
}
