/*
 * One file property as a string identifier paired with a string value.
 */
namespace Melrotra.Components.FileProperties
{
  public interface IFilePropertyViewModel
  {
    string Id { get; set; }

    string Value { get; set; }
  }
}
