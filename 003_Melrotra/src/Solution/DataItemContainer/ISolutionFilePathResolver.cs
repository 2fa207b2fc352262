namespace Melrotra.Solution.DataItemContainer
{
	/// <summary>
	/// Resolves absolute path from pattern with solution placeholders.
	/// </summary>
	public interface ISolutionFilePathResolver
	{
		/// <summary>
		/// Resolves the specified path pattern.
		/// </summary>
		/// <param name="pathPattern">The path pattern.</param>
		/// <returns>
		/// Absolute path.
		/// </returns>
		string Resolve(string pathPattern);
	}
}
