/*
 * Holds one output profile entry of a picture placement: an id, a type, a source text and a
 * three-way flag for how that source is used.
 */
namespace Melrotra.Solution.WordMasterTemplate.Pictures
{
  public class OutputProfileSpecific : IOutputProfileSpecific
  {
    public OutputProfileSpecific()
    {
      this.OutputProfileId = string.Empty;
      this.OutputProfileType = string.Empty;
      this.OutputProfileSource = string.Empty;
    }

    public string OutputProfileId { get; set; }

    public string OutputProfileType { get; set; }

    public string OutputProfileSource { get; set; }

    /// <summary>
    /// DataUsage starts as UseDefault, the first enum member, because the constructor leaves it
    /// unset.
    /// </summary>
    public UseData DataUsage { get; set; }

    public enum UseData
    {
      UseDefault,
      UseNone,
      UseDefined
    }
  }
}
