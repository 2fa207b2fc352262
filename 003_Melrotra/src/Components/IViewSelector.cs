/*
 * Maps view model types to views and looks up a view by type.
 */
namespace Melrotra.Components
{
  using System;

  using Melrotra.PatternBase;

  public interface IViewSelector
  {
    void AddMapping(System.Type viewModelType, IView view);

    IView GetView(Type viewModelType);
  }
}
