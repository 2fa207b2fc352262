/*
 * One group shown for a user: its name, id and whether it is selected.
 */
namespace Melrotra.Components.Users
{
    public interface IUsersGroupViewModel
    {
        string GroupName { get; set; }
        bool Selected { get; set; }
        string Id { get; set; }
    }
}
