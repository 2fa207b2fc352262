namespace Melrotra.Office.Interface
{
	/// <summary>
	/// An Office application that opens files.
	/// </summary>
	public interface IApplication
	{
		/// <summary>
		/// Attaches to the running application or starts it.
		/// </summary>
		void Initialize();

		/// <summary>
		/// Opens the file; null when it does not exist.
		/// </summary>
		IOfficeFile OpenFile(string filePath);

		void QuitIfNoFilesOpen();
	}
}
