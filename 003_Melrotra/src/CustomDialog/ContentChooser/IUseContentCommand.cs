/*
 * Command that puts chosen items to use: initialized with a filter, it follows selection, use and
 * add events and raises ItemsAdded.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Appccelerate.Events;

namespace Melrotra.CustomDialog.ContentChooser
{
    public interface IUseContentCommand : ICommand
    {
        event EventHandler ItemsAdded;

        void Initialize(string filter);
        void HandleSelectedItemChanged(object sender, EventArgs<IContentChooserItemViewModel> e);
        void HandleUseItem(object sender, EventArgs<IContentChooserItemViewModel> e);
        void HandleAddedItem(object sender, EventArgs<IContentChooserItemViewModel> e);
        /// <summary>
        /// Takes a list of strings naming the items to use.
        /// </summary>
        void UseItems(IList<string> selectedItems);
    }
}
