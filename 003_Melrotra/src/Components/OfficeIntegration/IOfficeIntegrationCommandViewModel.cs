/*
 * Office integration node that also names a command and its argument.
 */
namespace Melrotra.Components.OfficeIntegration
{
  public interface IOfficeIntegrationCommandViewModel : IOfficeIntegrationViewModel
  {
    string CommandName { get; set; }

    string CommandArgument { get; set; }
  }
}
