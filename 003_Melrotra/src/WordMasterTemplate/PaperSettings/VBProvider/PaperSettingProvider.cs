/*
 * Answers output profile requests for a Word document. Initialize loads the paper settings stored
 * in the document's configuration, and GetOutputProfile picks the setting that matches the
 * document's current orientation and paper size, finds a profile by id and returns its output
 * settings as XML, resolving expressions in each source against the document. Initialize must run
 * first, since GetOutputProfile reads the stored document.
 */
using Melrotra.Office.Controller.Expressions;
using Melrotra.Solution.Word;
using Melrotra.Solution.Word.Api;
using System.Linq;
using System.Xml.Linq;

namespace Melrotra.WordMasterTemplate.PaperSettings.VBProvider
{
  public class PaperSettingProvider : IPaperSettingProvider
  {
    private readonly IPaperConfiguration paperConfiguration;
    private readonly IPaperConfigurationStringLoader paperConfigurationStringLoader;
    private readonly IExpressionResolver expressionResolver;

    /// <summary>
    /// Set by Initialize and used for matching and for expression resolution; it is null until
    /// then.
    /// </summary>
    private IApiDocument document;

    public PaperSettingProvider(IPaperConfiguration paperConfiguration, IPaperConfigurationStringLoader paperConfigurationStringLoader, IExpressionResolver expressionResolver)
    {
      this.paperConfiguration = paperConfiguration;
      this.paperConfigurationStringLoader = paperConfigurationStringLoader;
      this.expressionResolver = expressionResolver;
    }

    public void Initialize(IApiDocument document)
    {
      this.document = document;

      var xmlString = this.document.GetMelrotraConfiguration();

      this.paperConfigurationStringLoader.Load(xmlString);
    }

    public string GetOutputProfile(string outputProfileId)
    {
      // Only the first setting whose orientation and paper size both match is used; for example, a
      // landscape document uses the first landscape entry of its size even if others follow.
      var paperSetting = this.paperConfiguration.PaperSettings.Where(i => i.Orientation == this.document.Orientation && i.PaperSize == this.document.PaperSize).FirstOrDefault();

      if (paperSetting != null)
      {
        var outputProfile = paperSetting.OutputProfiles.Where(i => i.Id == outputProfileId).FirstOrDefault();

        if (outputProfile != null)
        {
          var outputSettings = outputProfile.OutputSettings;

          return this.ConvertToXml(outputSettings);
        }
      }
      // An empty string signals that no setting, or no profile with that id, matched.
      return string.Empty;
    }

    private string ConvertToXml(System.Collections.Generic.ICollection<IOutputSetting> outputSettings)
    {
      XElement outputSettingsElement = new XElement("OutputSettings");

      foreach (var outputSetting in outputSettings)
      {
        var source = this.ResolveExpression(outputSetting.Source);

        outputSettingsElement.Add(new XElement(
          "OutputSetting",
          new XAttribute("Id", outputSetting.Name),
          new XAttribute("Type", outputSetting.Type),
        new XElement("Source", source)));
      }
      // The result has the form OutputSettings containing OutputSetting elements with Id and Type
      // attributes and a Source child, where Id is taken from the setting's Name.
      return outputSettingsElement.ToString();
    }

    private string ResolveExpression(string source)
    {
      if (this.expressionResolver.ContainsExpression(source))
      {
        return this.expressionResolver.ResolveExpression(source, this.document);
      }
      return source;
    }
  }
}
