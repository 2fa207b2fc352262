/*
 * Creates profile loaders and profiles. Each loader is given this factory and makes its profiles
 * through it, and every call returns a new instance.
 */
namespace Melrotra.Solution.OutputManagementContainer
{
    public class OutputManagementFactory : IOutputManagementFactory
    {
        public IPrintProfileLoader CreatePrintProfileLoader()
        {
            // The loader gets this factory so the profiles it reads are created through the same
            // factory.
            return new PrintProfileLoader(this);
        }

        public ISaveSendProfileLoader CreateSaveSendProfileLoader()
        {
            return new SaveSendProfileLoader(this);
        }

        public IPrintProfile CreatePrintProfile()
        {
            return new PrintProfile();
        }

        public ISaveSendProfile CreateSaveSendProfile()
        {
            return new SaveSendProfile();
        }
    }
}
