/*
 * Describes one disposable content entry: its file path and held office file, language, default
 * flag, list of link view models, icons and the window host that OpenAndEmbedContent can work
 * with.
 */
namespace Melrotra.Components.ContentItems
{
  using System;
  using System.Collections.Generic;

  using Melrotra.Components.OfficeFileHolderBase;
  using Melrotra.Office.Interface;
  using Melrotra.Solution;
  
  public interface IContentItemViewModel : IDisposable
  {
    string IconDefaultState { get; }
    IOfficeFileHolder<IOfficeFile> ContentFile { get; set; }
    string Filepath { get; set; }
    bool HasContent { get; set; }
    string LanguageId { get; set; }
    string LinkLanguageCaption { get; }
    bool IsDefault { get; set; }
    IList<ILinkViewModel> LinkValues { get; }
    IWindowHost WindowHost { get; set; }
    string Icon { get; }

    void OpenAndEmbedContent();
  }
}
