/*
 * Profile data whose output method instruction IDs sit in a list created in the constructor, so
 * callers add to it rather than replace it.
 */
namespace Melrotra.Solution.OutputManagementContainer
{
    public class SaveSendProfile : ProfileBase, ISaveSendProfile
    {
        public SaveSendProfile()
        {
            OutputMethodInstructions = new System.Collections.Generic.List<string>();
        }

        public System.Collections.Generic.ICollection<string> OutputMethodInstructions { get; private set; }
    }
}
