/*
 * Copies a mapping view model to the clipboard. Execute stores the object under a format named
 * after its runtime type and records that same name in clipboardMind.
 * PasteDataEndpointMappingCommand later compares that name with MappingViewModel's type name
 * before it allows a paste.
 */
using System;
using System.Windows.Input;
using Melrotra.Common.Clipboard;

namespace Melrotra.Solution.Components.DataEndpointMapping.Editing.Commands
{
    public class CopyDataEndpointMappingCommand : ICopyDataEndpointMappingCommand
    {
        private readonly IClipboardMind clipboardMind;

        private readonly IClipboardProvider clipboardProvider;

        public CopyDataEndpointMappingCommand(IClipboardMind clipboardMind, IClipboardProvider clipboardProvider)
        {
            this.clipboardMind = clipboardMind;
            this.clipboardProvider = clipboardProvider;
        }

        #region ICommand Members

        public event EventHandler CanExecuteChanged = delegate { };

        public void Execute(object parameter)
        {
            // Any parameter that is not an IMappingViewModel, including null, makes Execute return
            // without touching the clipboard.
            if (!CanExecute(parameter)) 
            {
                return;
            }

            var dataEndpointMapping = (IMappingViewModel) parameter;
            // The runtime type name is used, not the interface name, so only a MappingViewModel
            // instance produces the format name that the paste command accepts.
            var clipboardFormatName = dataEndpointMapping.GetType().Name;

            clipboardMind.ClipboardFormat = clipboardFormatName;
            clipboardProvider.SetData(clipboardFormatName, dataEndpointMapping);
        }

        public bool CanExecute(object parameter)
        {
            return parameter is IMappingViewModel;
        }

        #endregion
    }
}
