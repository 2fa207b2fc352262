/*
 * Builds a save/send profile from one XML element. The factory supplies the profile object, then
 * the UID, IDName and Label attributes and the DocumentSpecific flag are copied onto it. The ID of
 * each OutputMethodInstruction child under an OutputMethodInstructions element is appended to its
 * instruction collection. The loader keeps no state between calls, so each Load asks the factory
 * for its own profile.
 */
using System.Xml.Linq;

namespace Melrotra.Solution.OutputManagementContainer
{
    public class SaveSendProfileLoader : ISaveSendProfileLoader
    {
        private readonly IOutputManagementFactory outputManagementFactory;
        public SaveSendProfileLoader(IOutputManagementFactory outputManagementFactory)
        {
            this.outputManagementFactory = outputManagementFactory;
        }

        public ISaveSendProfile Load(XElement saveSendProfileNode)
        {
            ISaveSendProfile saveSendProfile = outputManagementFactory.CreateSaveSendProfile();
            saveSendProfile.Id = saveSendProfileNode.GetAttributeValueAsString("UID");
            saveSendProfile.IdName = saveSendProfileNode.GetAttributeValueAsString("IDName");
            saveSendProfile.Label = saveSendProfileNode.GetAttributeValueAsString("Label");
            saveSendProfile.DocumentSpecific = saveSendProfileNode.GetAttributeValueNumberAsBooleanDefaultFalse("DocumentSpecific");
            var methodInstructionListNode = saveSendProfileNode.Element("OutputMethodInstructions");

            // A profile without an OutputMethodInstructions element is still returned, keeping
            // whatever instruction collection the factory created.
            if (methodInstructionListNode != null)
            {
                var methodInstructionNodes = methodInstructionListNode.Elements("OutputMethodInstruction");
                foreach (var methodInstructionNode in methodInstructionNodes)
                {
                    // IDs are added in document order and duplicates are kept; only direct
                    // OutputMethodInstruction children are read.
                    saveSendProfile.OutputMethodInstructions.Add(methodInstructionNode.GetAttributeValueAsString("ID"));
                }
            }

            return saveSendProfile;
        }
    }
}
