/*
 * Reads one profile from an Xml node; the same profile type serves both the save and send lists.
 */
using System.Xml.Linq;

namespace Melrotra.Solution.OutputManagementContainer
{
    public interface ISaveSendProfileLoader
    {
        ISaveSendProfile Load(XElement saveSendProfileNode);
    }
}
