namespace Melrotra.Components.Users
{
  using Melrotra.PatternBase;

  /// <summary>
  /// Detail view of the selected user.
  /// </summary>
  public interface IUserDetailView : IView
  {
  }
}
