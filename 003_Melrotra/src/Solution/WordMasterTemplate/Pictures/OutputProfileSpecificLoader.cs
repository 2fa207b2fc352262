/*
 * Builds an output profile entry from its XML element. The Id and Type attributes are copied, and
 * whether a Source child exists, and what it holds, decides how the source data is used.
 */
namespace Melrotra.Solution.WordMasterTemplate.Pictures
{
  using System.Xml.Linq;

  public class OutputProfileSpecificLoader : IOutputProfileSpecificLoader
  {
    private readonly IPictureConfigurationFactory pictureConfigurationFactory;

    public OutputProfileSpecificLoader(IPictureConfigurationFactory pictureConfigurationFactory)
    {
      this.pictureConfigurationFactory = pictureConfigurationFactory;
    }

    public IOutputProfileSpecific Load(XElement outputProfileSpecificNode)
    {
      IOutputProfileSpecific outputProfileSpecific = this.pictureConfigurationFactory.CreateOutputProfileSpecific();

      outputProfileSpecific.OutputProfileId = outputProfileSpecificNode.GetAttributeValueAsString("Id");
      outputProfileSpecific.OutputProfileType = outputProfileSpecificNode.GetAttributeValueAsString("Type");

      XElement source = outputProfileSpecificNode.Element("Source");
      if (source != null)
      {
        outputProfileSpecific.OutputProfileSource = source.GetAttributeValueAsString("Value");

        // A Value equal to the empty string gives UseNone, and any other text gives UseDefined, so
        // an empty source and an absent one stay distinct.
        outputProfileSpecific.DataUsage = outputProfileSpecific.OutputProfileSource == string.Empty ? OutputProfileSpecific.UseData.UseNone : OutputProfileSpecific.UseData.UseDefined;
      }
      else
      {
        // With no Source child, OutputProfileSource keeps whatever the created object held and the
        // usage becomes UseDefault.
        outputProfileSpecific.DataUsage = OutputProfileSpecific.UseData.UseDefault;
      }

      return outputProfileSpecific;
    }
  }
}
