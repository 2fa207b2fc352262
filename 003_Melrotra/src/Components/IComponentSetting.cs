namespace Melrotra.Components
{
  using Melrotra.Common;

  /// <summary>
  /// Definition of a component setting.
  /// </summary>
  public interface IComponentSetting
  {
    /// <summary>
    /// Describes how a component appears in navigation, its caption, order and icon.
    /// </summary>
    string Caption { get; }

    string ComponentIdName { get; }

    SortBy SortBy { get; }

    string NavigationIconFilename { get; }
  }
}
