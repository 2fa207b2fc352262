/*
 * Holds one paper size and orientation with a selection flag, an identifier that starts empty, and
 * a list of output profiles that the constructor creates. Callers can fill that list but cannot
 * replace it.
 */
namespace Melrotra.WordMasterTemplate.PaperSettings
{
  using System.Collections.Generic;
  using Melrotra.Solution.Word;

  /// <summary>
  /// The output profiles for one paper size and orientation.
  /// </summary>
  public class PaperSetting : IPaperSetting
  {
    public PaperSetting()
    {
      this.IdName = string.Empty;
      this.OutputProfiles = new List<IOutputProfile>();
    }

    public string IdName { get; set; }

    public PaperSize PaperSize { get; set; }

    public Orientation Orientation { get; set; }

    public ICollection<IOutputProfile> OutputProfiles { get; private set; }

    public bool IsSelected { get; set; }
  }
}
