/*
 * Reads the slide size from a theme file location.
 */
namespace Melrotra.Solution.PowerPoint.Controller.Themes
{
    public interface IThemesReader
    {
        SlideSize GetSlideSize(string themeFileLocation);    
    }
}
