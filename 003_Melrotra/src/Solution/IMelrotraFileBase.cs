/*
 * A disposable file with change tracking, a file path and a temporary folder path.
 */
using System;

namespace Melrotra.Solution
{
	public interface IMelrotraFileBase : IDisposable
	{
		bool HasChanges { get; }

		string FilePath { get; set; }

		string TempFolderPath { get; set; }
	}
}
