/*
 * Cuts a mapping. Execute puts the view model on the clipboard in the same way as the copy
 * command, writing the same format name to clipboardMind, and then hands it to a removal delegate
 * supplied by the owner of the mapping collection. The command holds no list of its own, so what
 * removal actually does depends entirely on that delegate.
 */
using System;
using System.Windows.Input;
using Melrotra.Common.Clipboard;

namespace Melrotra.Solution.Components.DataEndpointMapping.Editing.Commands
{
    public class CutDataEndpointMappingCommand : ICutDataEndpointMappingCommand
    {
        public delegate void RemoveDataEndpointMapping(IMappingViewModel dataEndpointMappingToRemove);

        private readonly IClipboardMind clipboardMind;

        private readonly IClipboardProvider clipboardProvider;

        private readonly RemoveDataEndpointMapping removeDataEndpointMapping;

        public CutDataEndpointMappingCommand(
            IClipboardMind clipboardMind, IClipboardProvider clipboardProvider, RemoveDataEndpointMapping removeDataEndpointMapping)
        {
            this.clipboardMind = clipboardMind;
            this.clipboardProvider = clipboardProvider;
            this.removeDataEndpointMapping = removeDataEndpointMapping;
        }

        #region ICommand Members

        public event EventHandler CanExecuteChanged = delegate { };

        public void Execute(object parameter)
        {
            // A parameter that is not an IMappingViewModel, including null, leaves both the
            // clipboard and the collection untouched.
            if (!CanExecute(parameter)) 
            {
                return;
            }

            var dataEndpointMapping = (IMappingViewModel) parameter;
            var clipboardFormatName = dataEndpointMapping.GetType().Name;

            clipboardMind.ClipboardFormat = clipboardFormatName;
            clipboardProvider.SetData(clipboardFormatName, dataEndpointMapping);

            // Removal runs only after the clipboard write, so the mapping is already stored when
            // it leaves the collection; if SetData throws, the delegate is never called and the
            // mapping stays.
            removeDataEndpointMapping(dataEndpointMapping);
        }

        public bool CanExecute(object parameter)
        {
            return parameter is IMappingViewModel;
        }

        #endregion
    }
}
