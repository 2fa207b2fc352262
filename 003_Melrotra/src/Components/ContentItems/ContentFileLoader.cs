/*
 * Opens or creates a presentation at a given path and prepares it with the solution's
 * configuration tag and themes. An existing file has its solution tags cleared, is tagged again
 * and has its slide and object theme definitions reapplied. A missing file is created in the
 * default save format, tagged and themed with the default definition, then given one slide with
 * the slide-level theme and the default layout applied.
 */
using Melrotra.Common;
using Melrotra.Office.Facade;
using Melrotra.Solution;
using Melrotra.Solution.ContentConfiguration;
using Melrotra.Solution.PowerPoint.Controller.Themes;
using Melrotra.Solution.PowerPoint.Interface;

namespace Melrotra.Components.ContentItems
{
  public class ContentFileLoader : IContentFileLoader
  {
    private readonly IOfficeFacade powerPointFacade;
    private readonly IFileSystemHandler fileSystemHandler;
    private readonly IContentConfigurationHandler contentConfigurationHandler;
    private readonly IThemesHandler themesHandler;
    private readonly IContentItemsHolder contentItemsHolder;

    public ContentFileLoader(IOfficeFacade powerPointFacade, IFileSystemHandler fileSystemHandler, IContentConfigurationHandler contentConfigurationHandler, IThemesHandler themesHandler, IContentItemsHolder contentItemsHolder)
    {
      this.powerPointFacade = powerPointFacade;
      this.fileSystemHandler = fileSystemHandler;
      this.contentConfigurationHandler = contentConfigurationHandler;
      this.themesHandler = themesHandler;
      this.contentItemsHolder = contentItemsHolder;
    }

    public IPresentation LoadFile(string path)
    {
      IPresentation result;

      // Read before branching because both the open path and the create path use the default theme
      // definition.
      var defaultThemeDefinition = this.contentItemsHolder.GetDefaultThemeDefinition();

      if (this.fileSystemHandler.FileExists(path))
      {
        result = this.powerPointFacade.GetApplication()
          .OpenFile(path)
          .CastTo<IPresentation>();

        // Existing solution tags are removed before the configuration tag is written on the next
        // step.
        result.ClearMelrotraTags();

        this.contentConfigurationHandler.SetConfigurationTag(result);

        var slideThemeDefinitions = this.contentItemsHolder.GetSlideThemeDefinition();
        var objectThemeDefinitions = this.contentItemsHolder.GetObjectThemeDefinition();

        this.themesHandler.UpdateSlidesThemeReapplyExisting(
          result.Slides, 
          result,
          slideThemeDefinitions,
          objectThemeDefinitions,
          defaultThemeDefinition);
      }
      else
      {
        result = this.powerPointFacade.GetApplication()
          .CastTo<IPowerPointApplication>()
          .CreatePresentation(path, SaveFormat.FormatDefault)
          .CastTo<IPresentation>();

        this.contentConfigurationHandler.SetConfigurationTag(result);

        this.themesHandler.ApplyThemeToPresentation(
          result.Slides, 
          result,
          defaultThemeDefinition,
          0,
          false);

        // Added after the presentation-level theme so that the following ApplyThemeToSlides call,
        // which receives result.Slides, includes this new slide.
        var slide = result.AddSlide(1);

        this.themesHandler.ApplyThemeToSlides(
          result.Slides, 
          result,
          defaultThemeDefinition,
          0,
          false);

        // The layout is applied last, after the slide-level theme has been set.
        slide.ApplyDefaultLayout();
      }

      return result;
    }
  }
}
