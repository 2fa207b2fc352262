using System;

namespace Melrotra.Office.Interface
{
	/// <summary>
	/// Wraps one Office automation object; Initialize hands it the object, Dispose releases it.
	/// </summary>
	public interface IOfficeFacadeObject : IDisposable
	{
		void Initialize(object officeObject);
	}
}
