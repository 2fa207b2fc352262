/*
 * Holds a picture's placement for one paper size and orientation: source, horizontal and vertical
 * anchors, alignments and offsets, plus the output profile entries.
 */
namespace Melrotra.Solution.WordMasterTemplate.Pictures
{
  using System.Collections.Generic;
  using Melrotra.Common;
  using Melrotra.MasterTemplate;
  using Melrotra.Solution.Word;

  public class PageSetupSpecific : IPageSetupSpecific
  {
    private readonly IEnvironment environment;

    public PageSetupSpecific(IEnvironment environment)
    {
      this.environment = environment;
      // Both positions are created here with the shared environment, so the loader can set their
      // Unit and Value directly without creating them first.
      this.HorizontalPosition = new ValueWithUnit(this.environment);
      this.VerticalPosition = new ValueWithUnit(this.environment);
      this.OutputProfileSpecifics = new List<IOutputProfileSpecific>();
    }

    public string IdName { get; set; }

    public PaperSize PaperSize { get; set; }

    public Orientation Orientation { get; set; }

    public string Source { get; set; }

    public HorizontalRelativeTo HorizontalRelativeTo { get; set; }

    public HorizontalAlignment HorizontalPositionAlignmnent { get; set; }

    public IValueWithUnit HorizontalPosition { get; set; }

    public VerticalRelativeTo VerticalRelativeTo { get; set; }

    public VerticalAlignment VerticalPositionAlignmnent { get; set; }

    public IValueWithUnit VerticalPosition { get; set; }

    public bool IsSelected { get; set; }

    /// <summary>
    /// The list is created once; callers add to it but cannot replace it.
    /// </summary>
    public ICollection<IOutputProfileSpecific> OutputProfileSpecifics { get; private set; }
  }
}
