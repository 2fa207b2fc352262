/*
 * A disposable holder of an Office document of type TDocument.
 */
using System;

namespace Melrotra.Solution
{
	public interface IOfficeFileHolder<TDocument> : IDisposable
	{
		TDocument OfficeDocument { get; set; }
	}
}
