/*
 * Groups ten descriptive text fields, from display name and title to keywords and comments, each
 * wrapped as a validatable string value that can be replaced as a whole.
 */
namespace Melrotra.Components.Information
{
  using Melrotra.Validation;

  public interface IInformationViewModel
  {
    IValidatableValue<string> DisplayName { get; set; }

    IValidatableValue<string> Info { get; set; }

    IValidatableValue<string> Title { get; set; }

    IValidatableValue<string> Subject { get; set; }

    IValidatableValue<string> Author { get; set; }

    IValidatableValue<string> Manager { get; set; }

    IValidatableValue<string> Company { get; set; }

    IValidatableValue<string> Category { get; set; }

    IValidatableValue<string> Keywords { get; set; }

    IValidatableValue<string> Comments { get; set; }
  }
}
