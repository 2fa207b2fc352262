namespace Melrotra.Solution.DataItemContainer.RootConnector
{
	/// <summary>
	/// Represents a factory for creation of root connectors.
	/// </summary>
	public interface IRootConnectorFactory
	{
		/// <summary>
		/// Gets the root connector reader.
		/// </summary>
		/// <param name="rootConnectorType">Type of the root connector.</param>
		IRootConnectorReader GetRootConnectorReader(string rootConnectorType);
	}
}
