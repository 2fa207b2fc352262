/*
 * Reads one print profile from a print profile Xml node.
 */
using System.Xml.Linq;

namespace Melrotra.Solution.OutputManagementContainer
{
    public interface IPrintProfileLoader
    {
        IPrintProfile Load(XElement printProfileNode);
    }
}
