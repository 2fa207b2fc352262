namespace Melrotra.Solution.MasterPropertyContainer.FieldDefinitionLoader
{
	/// <summary>
	/// Describes a class, which knows to hwo to read the field definition from a ldiven input and put these
	///	infromation in a master property container
	/// </summary>
	public interface IFieldDefinitionLoader
	{
		/// <summary>
		/// Loads the specified master property.
		/// </summary>
		/// <param name="masterProperty">The master property.</param>
		/// <param name="dataItem">The location containing the definition.</param>
		void Load(IMasterProperty masterProperty, IDataItem dataItem);
	}
}
