namespace Melrotra.Solution.MasterPropertyContainer.FieldDefinitionLoader
{
	/// <summary>
	/// Describes a class, which knows how to create a new field definition loader
	///	</summary>
	public interface IFieldDefinitionLoaderFactory
	{
		/// <summary>
		/// Gets the field definiton loader.
		/// </summary>
		/// <param name="dataItem">The data item.</param>
		/// <returns>instance of class which is capable to load the content</returns>
		IFieldDefinitionLoader GetFieldDefinitonLoader(IDataItem dataItem);

		/// <summary>
		/// Creates an empty field for a loader to fill.
		/// </summary>
		IMasterPropertyField CreateMasterPropertyField();
	}
}
