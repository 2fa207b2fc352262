/*
 * Pastes a mapping from the clipboard as a new MappingViewModel and passes it to a delegate
 * supplied by the owner. Pasting is allowed only when clipboardMind's recorded format equals
 * MappingViewModel's type name and the clipboard provider holds data under that name. That is what
 * the copy and cut commands write for a MappingViewModel instance. A second delegate supplies the
 * current target names, so the pasted copy's TargetName can be made distinct from them.
 */
using System.Collections.Generic;
using Melrotra.Components;
using System;
using System.Windows.Input;
using Melrotra.Common.Clipboard;

namespace Melrotra.Solution.Components.DataEndpointMapping.Editing.Commands
{
    public class PasteDataEndpointMappingCommand : IPasteDataEndpointMappingCommand
    {
        private static readonly string ClipboardFormatName = typeof (MappingViewModel).Name;

        public delegate void PasteDataEndpointMapping(IMappingViewModel dataEndpointMappingToPaste);

        public delegate ICollection<string> ReadTargetNames();

        private readonly PasteDataEndpointMapping pasteDataEndpointMapping;

        private readonly ReadTargetNames readTargetNames;

        private readonly IClipboardMind clipboardMind;

        private readonly IClipboardProvider clipboardProvider;

        public PasteDataEndpointMappingCommand(
            IClipboardMind clipboardMind, IClipboardProvider clipboardProvider, PasteDataEndpointMapping pasteDataEndpointMapping, ReadTargetNames readTargetNames)
        {
            this.pasteDataEndpointMapping = pasteDataEndpointMapping;
            this.readTargetNames = readTargetNames;
            this.clipboardMind = clipboardMind;
            this.clipboardProvider = clipboardProvider;
        }

        #region ICommand Members

        public event EventHandler CanExecuteChanged = delegate { };

        public void Execute(object parameter)
        {
            // The parameter is ignored here and in CanExecute; only the clipboard state decides
            // whether a paste happens.
            if (!CanExecute(parameter)) 
            {
                return;
            }

            var clipboardDataEndpointMapping = (IMappingViewModel) clipboardProvider.GetData(ClipboardFormatName);

            var targetNames = readTargetNames();
            // A new instance is built instead of pasting the object read from the clipboard, so
            // the pasted mapping is a separate object. TargetName goes through
            // UniqueElementGenerator.GetUniqueValue with the names read just before. Source,
            // TargetField, TargetType and Condition are taken over unchanged.
            var dataEndpointMappingToPaste = new MappingViewModel
            {
                Source = clipboardDataEndpointMapping.Source,
                TargetName = UniqueElementGenerator.GetUniqueValue(targetNames, clipboardDataEndpointMapping.TargetName),
                TargetField = clipboardDataEndpointMapping.TargetField,
                TargetType = clipboardDataEndpointMapping.TargetType,
                Condition = clipboardDataEndpointMapping.Condition
            };

            pasteDataEndpointMapping(dataEndpointMappingToPaste);
        }

        public bool CanExecute(object parameter)
        {
            // Both the name recorded in clipboardMind and the provider's contents must match. A
            // name left over from a different copy, or clipboard data replaced since, keeps the
            // command disabled.
            return !string.IsNullOrEmpty(clipboardMind.ClipboardFormat) && clipboardMind.ClipboardFormat == ClipboardFormatName
                   && clipboardProvider.ContainsData(ClipboardFormatName);
        }

        #endregion
    }
}
