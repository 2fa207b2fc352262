/*
 * Writes the shared picture configuration into the Pictures element of the modifiable
 * configuration file, replacing what that element held. Each picture becomes a Picture element
 * with a PageSetupSpecifics child, each placement a PageSetupSpecific element built by the private
 * helpers, and output profile entries are delegated to the output profile saver. The layout
 * matches what the picture loader reads, and OutputProfileSpecifics is always written, possibly
 * empty.
 */
namespace Melrotra.Solution.WordMasterTemplate.Pictures
{
  using System.Xml.Linq;

  public class PictureConfigurationSaver : IPictureConfigurationSaver
  {
    private const string PicturesNodeName = "Pictures";

    private readonly IPictureConfiguration pictureConfiguration;
    private readonly IOutputProfileSpecificSaver outputProfileSpecificSaver;
    private readonly IModifiableConfigFile configFile;

    public PictureConfigurationSaver(IPictureConfiguration pictureConfiguration, IOutputProfileSpecificSaver outputProfileSpecificSaver, IModifiableConfigFile configFile)
    {
      this.pictureConfiguration = pictureConfiguration;
      this.outputProfileSpecificSaver = outputProfileSpecificSaver;
      this.configFile = configFile;
    }

    public void Save()
    {
      // When absent, the element is created and appended to the root; otherwise only its child
      // nodes are removed, so attributes on Pictures itself remain.
      XElement picturesNode = this.configFile.ConfigFile.Root.Element(PicturesNodeName);
      if (picturesNode == null)
      {
        picturesNode = new XElement(PicturesNodeName);
        this.configFile.ConfigFile.Root.Add(picturesNode);
      }
      else
      {
        picturesNode.Nodes().Remove();
      }

      foreach (IPicture picture in this.pictureConfiguration.Pictures)
      {
        // The placement elements are built first so the finished container can be passed to the
        // Picture constructor.
        var pageSetupSpecificsNode = new XElement("PageSetupSpecifics");

        foreach (IPageSetupSpecific pageSetupSpecific in picture.PageSetupSpecifics)
        {
          pageSetupSpecificsNode.Add(this.GetPageSetupSpecific(pageSetupSpecific));
        }

        var pictureNode = new XElement(
          "Picture",
          new XAttribute("Id", picture.Id),
          new XAttribute("IdName", picture.IdName),
          new XAttribute("IsSelected", picture.IsSelected.ToString()),
          new XAttribute("IsExpanded", picture.IsExpanded.ToString()),
          pageSetupSpecificsNode);

        picturesNode.Add(pictureNode);
      }
    }

    private XElement GetPageSetupSpecific(IPageSetupSpecific pageSetupSpecific)
    {
      // Enum values passed as objects are written by their member names; IsSelected is passed as a
      // bool, which XAttribute writes as lowercase true or false, unlike the Picture flags.
      var pageSetupSpecificNode = new XElement(
        "PageSetupSpecific",
        new XAttribute("IdName", pageSetupSpecific.IdName),
        new XAttribute(
          "PaperSize", pageSetupSpecific.PaperSize),
        new XAttribute(
          "Orientation", pageSetupSpecific.Orientation),
          new XAttribute("IsSelected", pageSetupSpecific.IsSelected),
        this.GetSourceElement(pageSetupSpecific),
        this.GetHorizontalPositionElement(pageSetupSpecific),
        this.GetVerticalPositionElement(pageSetupSpecific),
        this.GetOutputProfileSpecifics(pageSetupSpecific));

      return pageSetupSpecificNode;
    }

    private XElement GetSourceElement(IPageSetupSpecific pageSetupSpecific)
    {
      return new XElement(
        "Source",
        new XAttribute("Value", pageSetupSpecific.Source));
    }

    private XElement GetHorizontalPositionElement(IPageSetupSpecific pageSetupSpecific)
    {
      // The offset becomes the element text through Value.ToString(), which formats with the
      // current culture; for example 2.5 is written as the text content of HorizontalPosition.
      return new XElement(
        "HorizontalPosition",
        new XAttribute("Relative", pageSetupSpecific.HorizontalRelativeTo),
        new XAttribute("Alignment", pageSetupSpecific.HorizontalPositionAlignmnent),
        new XAttribute("Unit", pageSetupSpecific.HorizontalPosition.Unit),
        pageSetupSpecific.HorizontalPosition.Value.ToString());
    }

    private XElement GetVerticalPositionElement(IPageSetupSpecific pageSetupSpecific)
    {
      return new XElement(
        "VerticalPosition",
        new XAttribute("Relative", pageSetupSpecific.VerticalRelativeTo),
        new XAttribute("Alignment", pageSetupSpecific.VerticalPositionAlignmnent),
        new XAttribute("Unit", pageSetupSpecific.VerticalPosition.Unit),
        pageSetupSpecific.VerticalPosition.Value.ToString());
    }

    /// <summary>
    /// Always returns an OutputProfileSpecifics element, which is empty when the placement has no
    /// entries.
    /// </summary>
    private XElement GetOutputProfileSpecifics(IPageSetupSpecific pageSetupSpecific)
    {
      var outputProfileSpecifics = new XElement("OutputProfileSpecifics");

      foreach (var outputProfileSpecific in pageSetupSpecific.OutputProfileSpecifics)
      {
        outputProfileSpecifics.Add(this.outputProfileSpecificSaver.Save(outputProfileSpecific));
      }

      return outputProfileSpecifics;
    }
  }
}
