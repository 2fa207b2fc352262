/*
 * Loads the file at a path into an IPresentation object.
 */
namespace Melrotra.Components.ContentItems
{
  using Melrotra.Solution.PowerPoint.Interface;

  public interface IContentFileLoader
  {
    IPresentation LoadFile(string path);
  }
}
