/*
 * A picture entry extending PictureBase with its per-page-setup placements and the selected and
 * expanded flags stored in the XML.
 */
namespace Melrotra.Solution.WordMasterTemplate.Pictures
{
  using System.Collections.Generic;

  public class Picture : PictureBase, IPicture
  {
    public Picture()
    {
      this.PageSetupSpecifics = new List<IPageSetupSpecific>();
    }

    public ICollection<IPageSetupSpecific> PageSetupSpecifics { get; private set; }

    public bool IsSelected { get; set; }

    public bool IsExpanded { get; set; }
  }
}
