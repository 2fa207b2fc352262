/*
 * Holds the margin layout sets; the list is created once and can be filled but not replaced.
 */
namespace Melrotra.WordMasterTemplate.WordMargins
{
  using System.Collections.Generic;

  public class Configuration : IConfiguration
  {
    public Configuration()
    {
      this.LayoutSets = new List<ILayoutSet>(); 
    }

    public ICollection<ILayoutSet> LayoutSets { get; private set; }
  }
}
