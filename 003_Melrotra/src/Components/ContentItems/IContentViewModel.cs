/*
 * Exposes a list of content item view models and which one is selected, and is disposable.
 */
namespace Melrotra.Components.ContentItems
{
  using System;
  using System.Collections.Generic;

  public interface IContentViewModel : IDisposable
  {
    IList<IContentItemViewModel> Children { get; }
    IContentItemViewModel SelectedItem { get; set; }
  }
}
