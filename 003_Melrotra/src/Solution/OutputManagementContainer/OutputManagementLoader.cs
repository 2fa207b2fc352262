/*
 * Fills the shared output management model from the solution file's
 * DataDefinitionTable/OutputManagement node. The loaders come from the factory at the start of
 * each Load. The three profile collections are cleared, then filled from the Print, Save and Send
 * sections. Each section reads Profiles/Profile elements in document order. A missing
 * OutputManagement node, section or Profiles node gives empty collections rather than an error.
 */
namespace Melrotra.Solution.OutputManagementContainer
{
    using System.Collections.Generic;
    using System.Xml.Linq;

    public class OutputManagementLoader : IOutputManagementLoader, ISolutionContentLoader
    {
        private const string OutputManagementNodeName = "OutputManagement";
        private readonly IOutputManagement outputManagement;
        private readonly IOutputManagementFactory outputManagementFactory;
        private readonly ISolutionFile solutionFile;

        public OutputManagementLoader(
            IOutputManagement outputManagement,
            IOutputManagementFactory outputManagementFactory,
            ISolutionFile solutionFile)
        {
            this.outputManagement = outputManagement;
            this.outputManagementFactory = outputManagementFactory;
            this.solutionFile = solutionFile;
        }

        public void Load()
        {
            IPrintProfileLoader printProfileLoader = outputManagementFactory.CreatePrintProfileLoader();
            ISaveSendProfileLoader saveSendProfileLoader = outputManagementFactory.CreateSaveSendProfileLoader();

            // The solution file must have a DataDefinitionTable element. If it does not, this
            // returns null and the next line throws NullReferenceException.
            XElement dataDefinitionTableNode = solutionFile.File.Element("DataDefinitionTable");

            XElement outputManagementNode = dataDefinitionTableNode.Element(OutputManagementNodeName);

            // The shared profiles are emptied first, so loading again does not add duplicates.
            outputManagement.PrintProfiles.Clear();
            outputManagement.SaveProfiles.Clear();
            outputManagement.SendProfiles.Clear();

            // The clearing happens before this check, so a solution without an OutputManagement
            // node leaves all three collections empty.
            if (outputManagementNode != null)
            {
                GetPrintProfiles(outputManagementNode, printProfileLoader);
                GetSaveSendProfiles(outputManagementNode, saveSendProfileLoader, "Save", outputManagement.SaveProfiles);
                GetSaveSendProfiles(outputManagementNode, saveSendProfileLoader, "Send", outputManagement.SendProfiles);
            }
        }

        /// <summary>
        /// Reads Print/Profiles/Profile. If either level is missing, nothing is added.
        /// </summary>
        private void GetPrintProfiles(XElement outputManagementNode, IPrintProfileLoader printProfileLoader)
        {
            XElement printNode = outputManagementNode.Element("Print");
            if (printNode != null)
            {
                XElement printProfilesNode = printNode.Element("Profiles");
                if (printProfilesNode != null)
                {
                    foreach (XElement printProfileNode in printProfilesNode.Elements("Profile"))
                    {
                        outputManagement.PrintProfiles.Add(printProfileLoader.Load(printProfileNode));
                    }
                }
            }
        }

        /// <summary>
        /// Save and Send share this method and its loader. Only the section name and the target
        /// collection differ, for example "Send" fills SendProfiles.
        /// </summary>
        private void GetSaveSendProfiles(XElement outputManagementNode, ISaveSendProfileLoader saveSendProfileLoader, string nodeName, ICollection<ISaveSendProfile> collection)
        {
            XElement nodeIdentifier = outputManagementNode.Element(nodeName);
            if (nodeIdentifier != null)
            {
                XElement printProfilesNode = nodeIdentifier.Element("Profiles");
                if (printProfilesNode != null)
                {
                    foreach (XElement saveSendProfileNode in printProfilesNode.Elements("Profile"))
                    {
                        collection.Add(saveSendProfileLoader.Load(saveSendProfileNode));
                    }
                }
            }
        }
    }
}
