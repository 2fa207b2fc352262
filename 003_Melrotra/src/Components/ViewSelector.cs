namespace Melrotra.Components
{
  using System;
  using System.Collections.Generic;

  using Melrotra.PatternBase;

  /// <summary>
  /// Holds one view per view model type; the type must match exactly, and a type without a
  /// mapping gives null.
  /// </summary>
  public class ViewSelector : IViewSelector
  {
    private readonly IDictionary<Type, IView> views = new Dictionary<Type, IView>();

    /// <summary>
    /// A second mapping for the same type replaces the first.
    /// </summary>
    public void AddMapping(Type viewModelType, IView view)
    {
      this.views[viewModelType] = view;
    }

    public IView GetView(Type viewModelType)
    {
      IView view;
      return this.views.TryGetValue(viewModelType, out view) ? view : null;
    }
  }
}
