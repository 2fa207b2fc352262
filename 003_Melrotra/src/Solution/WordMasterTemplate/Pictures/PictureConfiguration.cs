/*
 * Holds the loaded pictures; the module binds it as a singleton, so the loader fills the same list
 * the saver reads.
 */
namespace Melrotra.Solution.WordMasterTemplate.Pictures
{
  using System.Collections.Generic;
  using System.Linq;

  public class PictureConfiguration : IPictureConfiguration
  {
    public PictureConfiguration()
    {
      this.Pictures = new List<IPicture>();
    }

    public ICollection<IPicture> Pictures { get; private set; }

    /// <summary>
    /// Ids come back in list order, duplicates included.
    /// </summary>
    public ICollection<string> GetPictureIdList()
    {
      return (from picture in Pictures
             select picture.Id).ToList();
    }
  }
}
