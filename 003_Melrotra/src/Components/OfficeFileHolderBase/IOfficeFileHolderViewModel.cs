/*
 * View model that can be given a window host to use.
 */
namespace Melrotra.Components.OfficeFileHolderBase
{
  public interface IOfficeFileHolderViewModel
  {
    IWindowHost WindowHost { get; set; }
  }
}
