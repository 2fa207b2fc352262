using System;

namespace Melrotra.Office.Interface
{
	/// <summary>
	/// An open Office document (presentation or Word document).
	/// </summary>
	public interface IOfficeFile : IOfficeFacadeObject
	{
		/// <summary>
		/// False once the wrapped document has been closed or released.
		/// </summary>
		bool IsValid { get; }

		string FullName { get; }

		/// <summary>
		/// Handle of the window of the application showing the document.
		/// </summary>
		IntPtr ApplicationWindowHandle { get; }

		void Save();

		void CloseWithoutSave();

		void SetDocumentWindowVisibility(bool visible);

		/// <summary>
		/// The master properties data kept in the document.
		/// </summary>
		string GetMasterPropertiesData();

		/// <summary>
		/// The LCID of the document's language, 0 when none is set.
		/// </summary>
		int GetLanguageLcid();
	}
}
