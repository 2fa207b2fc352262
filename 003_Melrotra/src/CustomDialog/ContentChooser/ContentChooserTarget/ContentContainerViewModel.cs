/*
 * An observable list of chooser item view models that also carries the insert position and caption
 * of the container it stands for.
 */
using System.Collections.ObjectModel;

namespace Melrotra.CustomDialog.ContentChooser.ContentChooserTarget
{
  public class ContentContainerViewModel : ObservableCollection<IContentChooserItemViewModel>, IContentContainerViewModel
  {
    public string InsertPosition { get; set; }
    public string Caption { get; set; }
  }
}
