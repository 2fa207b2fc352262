/*
 * String identifiers for ribbon commands and for the arguments passed with them. Because they are
 * const, each value is compiled into the code that uses it, so changing a value means rebuilding
 * those callers too.
 */
namespace Melrotra.Solution.PowerPoint.Interface
{
  public class RibbonConstants
  {
    public const string CommandNameOfficatworkToolBar = "melrotraToolBar";
    public const string CommandNameInsertContentWithContentChooser = "ContentInsertWithContentChooser";
    public const string CommandNameTableOfContentsMenu = "TableOfContentsMenu";
    public const string CommandNameInsertPicture = "InsertPicture";
    public const string CommandNameSetPresentationTheme = "SetPresentationTheme";
    public const string CommandNameSetSelectedSlidesTheme = "SetSelectedSlidesTheme";
    public const string CommandNameSetSelectedObjectsTheme = "SetSelectedObjectsTheme";
    public const string CommandNameResetPresentationTheme = "ResetPresentationTheme";
    public const string CommandNameResetSelectedSlidesTheme = "ResetSelectedSlidesTheme";
    public const string CommandNameResetSelectedObjectsTheme = "ResetSelectedObjectsTheme";
    public const string CommandNameInsertSmartObject = "InsertSmartObject";
    public const string CommandNamePresentationWizard = "PresentationWizard";

    /// <summary>
    /// This second group holds command argument values rather than command names. A handler that
    /// compares against them must match these exact strings.
    /// </summary>
    public const string CommandArgumentDefaultThemesDefinition = "DefaultThemeDefinition";
    public const string CommandArgumentPresentationThemesDefinition = "PresentationThemeDefinition";
    public const string CommandArgumentSlideThemesDefinition = "SlideThemeDefinition";
    public const string CommandArgumentObjectThemesDefinition = "ObjectThemeDefinition";
    public const string CommandArgumentSmartObjectThemesDefinition = "SmartObjectThemesDefinition";
  }
}
