/*
 * Contract for a component in the navigation: it supplies a workspace view, caption, id name, sort
 * order, ribbon provider, icon source per validation level and size, and validation descriptor; it
 * can be shown, selected and saved, and raises an event when its validation level changes.
 */
namespace Melrotra.Components
{
  using System;

  using Appccelerate.Events;

  using Melrotra.Common;
  using Melrotra.PatternBase;
  using Melrotra.Validation;

  public interface IComponent
  {
    event EventHandler<EventArgs<IComponent>> OnComponentValidationLevelChanged;

    /// <summary>
    /// Gets the work space item.
    /// </summary>
    /// <value>The work space item.</value>
    IView WorkspaceContentView { get; }

    UiValidationDescriptor ValidationDescriptor { get; }

    SortBy SortBy { get; }

    string IdName { get; }

    string Caption { get; }

    IRibbonProvider RibbonProvider { get; }

    void Show();

    void Save();

    string IconImageSource(ValidationLevel validationLevel, ImageSize size);

    void Select();
  }
}
