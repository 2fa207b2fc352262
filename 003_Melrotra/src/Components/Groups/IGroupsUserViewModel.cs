namespace Melrotra.Components.Groups
{
  public interface IGroupsUserViewModel
  {
    /// <summary>
    /// User has to have an id, so he can be found after saving and loading groups and users
    /// </summary>
    string Id { get; set; }

    /// <summary>
    /// The Windows Login Name of a User
    /// </summary>
    string WindowsLoginName { get; set; }

    /// <summary>
    /// Defines if a user is marked selected (by checkbox) or not.
    /// </summary>
    bool Selected { get; set; }
  }
}
