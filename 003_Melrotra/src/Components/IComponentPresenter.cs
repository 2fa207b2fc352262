/*
 * Presenter that raises an event carrying a UI validation descriptor whenever that descriptor
 * changes.
 */
namespace Melrotra.Components
{
  using System;

  using Appccelerate.Events;

  using Melrotra.PatternBase;
  using Melrotra.Validation;

  public interface IComponentPresenter : IPresenter
  {
    event EventHandler<EventArgs<UiValidationDescriptor>> OnValidationDescriptorChanged;
  }
}
