/*
 * Exposes file properties as an ordered list of labelled groups.
 */
namespace Melrotra.Components.FileProperties
{
  using System.Collections.Generic;

  public interface IFilePropertiesViewModel
  {
    IList<IFilePropertyGroupViewModel> FilePropertyGroupViewModels { get; }
  }
}
