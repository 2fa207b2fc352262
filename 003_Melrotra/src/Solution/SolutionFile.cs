/*
 * Holds a solution as an XML document together with its file path. HasChanges always returns true,
 * and RootNodeName gives a root node name.
 */
using System.Xml.Linq;

namespace Melrotra.Solution
{
    public class SolutionFile : ISolutionFile, ISolutionXmlFile
    {
        public const string RootNodeName = "DataDefinitionTable";

        public XDocument File { get; set; }

        #region IMelrotraFile Members

        public string FilePath { get; set; }

        public bool HasChanges()
        {
            return true;
        }
        #endregion
    }
}
