/*
 * A labelled group holding an ordered list of file property view models.
 */
namespace Melrotra.Components.FileProperties
{
  using System.Collections.Generic;

  public interface IFilePropertyGroupViewModel
  {
    string Label { get; set; }

    IList<IFilePropertyViewModel> PropertyViewModels { get; }
  }
}
