using System;
using System.Collections.Generic;
using System.Windows.Input;
using Melrotra.MasterTemplate;
using Melrotra.Solution.Word.Api;

namespace Melrotra.Components.WordMasterTemplate
{
    /// <summary>
    /// Inserts a configured picture's link into the open template: a shape named with the
    /// picture's id and labelled with its name. The parameter is the picture link menu item's
    /// pair of id and name.
    /// </summary>
    public class AddPictureLinkCommand : ICommand
    {
        public const string CommandName = "AddPictureLinkCommand";
        private readonly IMasterTemplateFile<IApiDocument> masterTemplateFile;

        public AddPictureLinkCommand(IMasterTemplateFile<IApiDocument> masterTemplateFile)
        {
            this.masterTemplateFile = masterTemplateFile;
        }

        public event EventHandler CanExecuteChanged = delegate { };

        public void Execute(object parameter)
        {
            var picture = (KeyValuePair<string, string>)parameter;
            this.masterTemplateFile.OfficeDocument.InsertNamedShape(picture.Key, picture.Value);
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }
    }
}
