/*
 * Describes a command bar facade with a name, a context and a visibility flag. It can be cleared,
 * given new buttons, protected, and initialized with an invisible control that carries an id, an
 * id name, a culture and a revision.
 */
using System.Globalization;
using Melrotra.Office.Interface;

namespace Melrotra.Solution.Word.Api
{
    public interface ICommandBar: IOfficeFacadeObject
    {
        string Name { get; set; }
        string Context { get; set; }
        bool Visible { get; set; }

        void Clear();
        ICommandBarButton AddButton();
        void InitializeWithInvisibleControl(string id, string idName, CultureInfo language, string revision);
        void Protect();
    }
}
