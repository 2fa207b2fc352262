/*
 * Reads the Pictures element of the configuration file into the shared picture configuration. Each
 * child of Pictures becomes a picture, each PageSetupSpecific under its PageSetupSpecifics child
 * becomes a placement, and each OutputProfileSpecific element is handed to the output profile
 * loader. Results are appended, so calling Load twice without clearing the list adds every picture
 * again.
 */
namespace Melrotra.Solution.WordMasterTemplate.Pictures
{
  using Melrotra.Common;
  using Melrotra.Solution.Word;
  using System.Xml.Linq;

  public class PictureConfigurationLoader : IPictureConfigurationLoader
  {
    private const string PicturesNodeName = "Pictures";

    private readonly IPictureConfiguration pictureConfiguration;
    private readonly IPictureConfigurationFactory pictureConfigurationFactory;
    private readonly IOutputProfileSpecificLoader outputProfileSpecificLoader;
    private readonly IConfigFile configFile;

    public PictureConfigurationLoader(IPictureConfiguration pictureConfiguration, IPictureConfigurationFactory pictureConfigurationFactory, IOutputProfileSpecificLoader outputProfileSpecificLoader, IConfigFile configFile)
    {
      this.pictureConfiguration = pictureConfiguration;
      this.pictureConfigurationFactory = pictureConfigurationFactory;
      this.outputProfileSpecificLoader = outputProfileSpecificLoader;
      this.configFile = configFile;
    }

    public void Load()
    {
      // If there is no Pictures element, the configuration is left as it is.
      XElement picturesNode = this.configFile.GetConfigFile().Root.Element(PicturesNodeName);
      if (picturesNode == null)
      {
        return;
      }

      // Every child element is treated as a picture, whatever its name.
      foreach (XElement pictureNode in picturesNode.Elements())
      {
        IPicture picture = this.pictureConfigurationFactory.CreatePicture();

        picture.Id = pictureNode.GetAttributeValueAsString("Id");
        picture.IdName = pictureNode.GetAttributeValueAsString("IdName");
        picture.IsSelected = pictureNode.GetAttributeValueAsBooleanDefaultFalse("IsSelected");
        picture.IsExpanded = pictureNode.GetAttributeValueAsBooleanDefaultFalse("IsExpanded");

        // Each picture element must contain PageSetupSpecifics; otherwise Element returns null and
        // the enumeration fails. Only children named PageSetupSpecific are read.
        foreach (XElement pageSetupSpecificNode in pictureNode.Element("PageSetupSpecifics").Elements("PageSetupSpecific"))
        {
          IPageSetupSpecific pageSetupSpecific = this.pictureConfigurationFactory.CreatePageSetupSpecific();
          pageSetupSpecific.IdName = pageSetupSpecificNode.GetAttributeValueAsString("IdName");
          // The saver writes these enum properties as their member names, so StringToEnum receives
          // names here.
          pageSetupSpecific.PaperSize = EnumHelper.StringToEnum<PaperSize>(pageSetupSpecificNode.GetAttributeValueAsString("PaperSize"));
          pageSetupSpecific.Orientation = EnumHelper.StringToEnum<Orientation>(pageSetupSpecificNode.GetAttributeValueAsString("Orientation"));
          pageSetupSpecific.IsSelected = pageSetupSpecificNode.GetAttributeValueAsBooleanDefaultFalse("IsSelected");

          // Source, HorizontalPosition and VerticalPosition are expected children; unlike
          // OutputProfileSpecifics, they are used without a null check.
          XElement source = pageSetupSpecificNode.Element("Source");
          pageSetupSpecific.Source = source.GetAttributeValueAsString("Value");

          XElement horizontalPosition = pageSetupSpecificNode.Element("HorizontalPosition");
          pageSetupSpecific.HorizontalRelativeTo = EnumHelper.StringToEnum<HorizontalRelativeTo>(horizontalPosition.GetAttributeValueAsString("Relative"));
          pageSetupSpecific.HorizontalPositionAlignmnent = EnumHelper.StringToEnum<HorizontalAlignment>(horizontalPosition.GetAttributeValueAsString("Alignment"));
          // Unit and Value are set on the ValueWithUnit objects the placement created in its
          // constructor; the number comes from the element text, which the saver writes with
          // Value.ToString().
          pageSetupSpecific.HorizontalPosition.Unit = horizontalPosition.GetAttributeValueAsString("Unit");
          pageSetupSpecific.HorizontalPosition.Value = horizontalPosition.GetElementValueAsDouble();

          XElement verticalPosition = pageSetupSpecificNode.Element("VerticalPosition");
          pageSetupSpecific.VerticalRelativeTo = EnumHelper.StringToEnum<VerticalRelativeTo>(verticalPosition.GetAttributeValueAsString("Relative"));
          pageSetupSpecific.VerticalPositionAlignmnent = EnumHelper.StringToEnum<VerticalAlignment>(verticalPosition.GetAttributeValueAsString("Alignment"));
          pageSetupSpecific.VerticalPosition.Unit = verticalPosition.GetAttributeValueAsString("Unit");
          pageSetupSpecific.VerticalPosition.Value = verticalPosition.GetElementValueAsDouble();

          XElement outputProfileSpecifics = pageSetupSpecificNode.Element("OutputProfileSpecifics");
          // OutputProfileSpecifics is optional, and only its OutputProfileSpecific children are
          // loaded.
          if (outputProfileSpecifics != null)
          {
            foreach (XElement outputProfileSpecific in outputProfileSpecifics.Elements("OutputProfileSpecific"))
            {
              pageSetupSpecific.OutputProfileSpecifics.Add(this.outputProfileSpecificLoader.Load(outputProfileSpecific));
            }
          }

          // A placement is added to its picture, and the picture to the configuration, only after
          // all of its children have been read.
          picture.PageSetupSpecifics.Add(pageSetupSpecific);
        }

        this.pictureConfiguration.Pictures.Add(picture);
      }
    }
  }
}
