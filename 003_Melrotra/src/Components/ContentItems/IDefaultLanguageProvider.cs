/*
 * Supplies the display caption for the default language.
 */
namespace Melrotra.Components.ContentItems
{
  public interface IDefaultLanguageProvider
  {
    string GetDefaultLanguageCaption();
  }
}
