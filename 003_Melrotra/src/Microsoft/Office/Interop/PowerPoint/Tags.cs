namespace Microsoft.Office.Interop.PowerPoint
{
	/// <summary>
	/// Named string values kept with a presentation, slide or shape; Name(i) is one-based, and
	/// reading a missing name gives an empty string.
	/// </summary>
	public interface Tags
	{
		int Count { get; }

		string this[string Name] { get; }

		/// <summary>
		/// Adds the tag, or replaces the value of the tag of that name.
		/// </summary>
		void Add(string Name, string Value);

		void Delete(string Name);

		string Name(int Index);
	}
}
