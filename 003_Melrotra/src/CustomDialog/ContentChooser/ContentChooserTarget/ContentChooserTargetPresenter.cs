/*
 * Wires a target list view, its view model and three commands (remove, move up, move down)
 * together through events, then fills the view model with one container view model per supplied
 * content container. Selection changes pass from the view to the view model and to both move
 * commands, and the view model passes them on to the remove command. Each command can in turn ask
 * the view to select an item. Initialize must run before Show, because Show walks the list that
 * Initialize stores.
 */
using System.Collections.Generic;
using Appccelerate.Events;

namespace Melrotra.CustomDialog.ContentChooser.ContentChooserTarget
{
  public class ContentChooserTargetPresenter : IContentChooserTargetPresenter
  {
    private readonly IContentChooserTargetViewModel contentChooserTargetViewModel;
    private readonly IContentChooserTargetView contentChooserTargetView;
    private readonly IContentChooserTargetFactory contentChooserTargetFactory;
    private readonly IRemoveContentCommand removeContentCommand;
    private readonly IMoveUpCommand moveUpCommand;
    private readonly IMoveDownCommand moveDownCommand;
    private IList<IContentContainer> contentContainers;

    public ContentChooserTargetPresenter(
      IContentChooserTargetView contentChooserTargetView,
      IContentChooserTargetViewModel contentChooserTargetViewModel,
      IContentChooserTargetFactory contentChooserTargetFactory,
      IRemoveContentCommand removeContentCommand,
      IMoveUpCommand moveUpCommand, 
      IMoveDownCommand moveDownCommand)
    {
      this.contentChooserTargetViewModel = contentChooserTargetViewModel;
      this.contentChooserTargetView = contentChooserTargetView;
      this.contentChooserTargetFactory = contentChooserTargetFactory;
      this.removeContentCommand = removeContentCommand;
      this.moveUpCommand = moveUpCommand;
      this.moveDownCommand = moveDownCommand;

      // The remove command learns of a selection only through the view model, not from the view
      // itself.
      this.contentChooserTargetView.SelectedItemChanged += contentChooserTargetViewModel.HandleSelectedItemChanged;
      this.contentChooserTargetViewModel.SelectedItemChanged += removeContentCommand.HandleSelectedItemChanged;      

      // The move commands hear of a selection after the view model has taken it.
      contentChooserTargetView.SelectedItemChanged += moveUpCommand.HandleSelectedItemChanged;
      contentChooserTargetView.SelectedItemChanged += moveDownCommand.HandleSelectedItemChanged;

      // All three commands hand selection requests back to the same view handler.
      moveUpCommand.ReselectItemEvent += contentChooserTargetView.HandleSelectItem;
      moveDownCommand.ReselectItemEvent += contentChooserTargetView.HandleSelectItem;
      removeContentCommand.SelectItemEvent += contentChooserTargetView.HandleSelectItem;

      // The Delete key goes straight from the view to the remove command, without passing through
      // the view model.
      contentChooserTargetView.DeleteKeyPressed += removeContentCommand.HandleDeleteKeyPressed;      
    }

    public void Initialize(IList<IContentContainer> contentContainers)
    {
      this.contentContainers = contentContainers;

      contentChooserTargetViewModel.MoveUpCommand = moveUpCommand;
      contentChooserTargetViewModel.MoveDownCommand = moveDownCommand;
      contentChooserTargetViewModel.RemoveContentCommand = removeContentCommand;
    }
    
    public void Show()
    {
      // Entries are added without clearing first, so a second call lists every container twice;
      // before Initialize the list is null.
      foreach (var contentContainer in contentContainers)
      {
        // Only InsertPosition and Caption are copied, so each new container view model starts with
        // no items.
        var contentContainerViewModel = contentChooserTargetFactory.CreateContentContainer();
        contentContainerViewModel.InsertPosition = contentContainer.InsertPosition;
        contentContainerViewModel.Caption = contentContainer.Caption;
        contentChooserTargetViewModel.ContentContainers.Add(contentContainerViewModel);
      }
    }

    public void Save()
    {
    }
  }
}
