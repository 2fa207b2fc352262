namespace Melrotra.WordMasterTemplate.PaperSettings
{
  using System.Collections.Generic;

  /// <summary>
  /// The paper settings of a Word master template, kept in the PaperSettings section of config.xml.
  /// </summary>
  public class PaperConfiguration : IPaperConfiguration
  {
    public PaperConfiguration()
    {
      this.PaperSettings = new List<IPaperSetting>();
    }

    public ICollection<IPaperSetting> PaperSettings { get; private set; }
  }
}
