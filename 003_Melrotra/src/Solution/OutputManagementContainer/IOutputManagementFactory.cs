/*
 * Creates print and save-send profile loaders, and also new print and save-send profile objects.
 */
namespace Melrotra.Solution.OutputManagementContainer
{
    public interface IOutputManagementFactory
    {
        IPrintProfileLoader CreatePrintProfileLoader();
        ISaveSendProfileLoader CreateSaveSendProfileLoader();
        IPrintProfile CreatePrintProfile();
        ISaveSendProfile CreateSaveSendProfile();
    }
}
