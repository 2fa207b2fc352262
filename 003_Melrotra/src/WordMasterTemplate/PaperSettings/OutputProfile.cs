namespace Melrotra.WordMasterTemplate.PaperSettings
{
  using System.Collections.Generic;

  /// <summary>
  /// An output profile (such as print or PDF) with its output settings.
  /// </summary>
  public class OutputProfile : IOutputProfile
  {
    public OutputProfile()
    {
      this.Id = string.Empty;
      this.Type = string.Empty;
      this.OutputSettings = new List<IOutputSetting>();
    }

    public string Id { get; set; }

    public string Type { get; set; }

    public ICollection<IOutputSetting> OutputSettings { get; private set; }
  }
}
