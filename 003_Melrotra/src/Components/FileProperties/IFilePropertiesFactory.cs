namespace Melrotra.Components.FileProperties
{
  public interface IFilePropertiesFactory
  {
    /// <summary>
    /// Creates the file property group.
    /// </summary>
    /// <returns>a file property group</returns>
    IFilePropertyGroupViewModel CreateFilePropertyGroupViewModel();

    /// <summary>
    /// Creates the file property.
    /// </summary>
    /// <returns>a file property</returns>
    IFilePropertyViewModel CreateFilePropertyViewModel();
  }
}
