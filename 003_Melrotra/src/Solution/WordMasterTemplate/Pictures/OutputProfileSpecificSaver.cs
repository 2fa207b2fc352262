/*
 * Writes an output profile entry back as an OutputProfileSpecific element, mirroring the loader.
 * UseDefault writes no Source child, UseNone writes an empty Value, and UseDefined writes the
 * stored source text, so loading and saving keeps the three cases apart.
 */
namespace Melrotra.Solution.WordMasterTemplate.Pictures
{
  using System.Xml.Linq;

  public class OutputProfileSpecificSaver : IOutputProfileSpecificSaver
  {
    public XElement Save(IOutputProfileSpecific outputProfileSpecific)
    {
      XElement outputProfileSpecificNode = new XElement(
        "OutputProfileSpecific", new XAttribute(
          "Type", outputProfileSpecific.OutputProfileType), new XAttribute(
      "Id", outputProfileSpecific.OutputProfileId));

      if (outputProfileSpecific.DataUsage != OutputProfileSpecific.UseData.UseDefault)
      {
        if (outputProfileSpecific.DataUsage == OutputProfileSpecific.UseData.UseNone)
        {
          // The Value is written empty here even if a source string is still stored.
          outputProfileSpecificNode.Add(new XElement("Source", new XAttribute("Value", string.Empty)));
        }
        else
        {
          outputProfileSpecificNode.Add(new XElement("Source", new XAttribute("Value", outputProfileSpecific.OutputProfileSource)));
        }
      }

      return outputProfileSpecificNode;
    }
  }
}
