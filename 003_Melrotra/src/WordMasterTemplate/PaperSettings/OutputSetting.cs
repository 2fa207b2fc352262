namespace Melrotra.WordMasterTemplate.PaperSettings
{
  /// <summary>
  /// One setting of an output profile; its source may hold an expression resolved at output time.
  /// </summary>
  public class OutputSetting : IOutputSetting
  {
    public OutputSetting()
    {
      this.Name = string.Empty;
      this.Type = string.Empty;
      this.Source = string.Empty;
    }

    public string Name { get; set; }

    public string Type { get; set; }

    public string Source { get; set; }
  }
}
